/*
 * Builds a catalogue of window and window-control steps and turns a chosen id back into a step.
 * The constructor fills two linked lists: first the two categories, then the step entries in a
 * fixed order. Each entry is kept only when the step it rests on reports its functionality as
 * supported. CreateStep goes the other way. Plain step ids become new step objects, while action
 * ids become a WindowActionStep or WindowControlStep whose Operation is set from the id's offset.
 * AvailableSteps and AvailableCategories hand out those same lists.
 */
using System.Collections.Generic;
using System.Drawing;

using BriraVik.Step.Window;

/// <summary>
/// Provides the window steps and their categories.
/// </summary>
public class WindowStepFactory : IStepFactoryAssembly
{
	#region Fields

	/// <summary>
	/// These icons are static, so every instance shares them. The field names do not follow the
	/// loader order: IconFifthAction holds the third icon, and IconSixthAction holds the same sixth
	/// icon as the window category.
	/// </summary>
	private static Icon IconWindowCategory = BriraVik.Step.Window.StepIcons.LoadSixthIcon();
	private static Icon IconControlCategory = BriraVik.Step.Window.StepIcons.LoadSeventhIcon();
	private static Icon IconFirstAction = BriraVik.Step.Window.StepIcons.LoadFirstIcon();
	private static Icon IconSecondAction = BriraVik.Step.Window.StepIcons.LoadSecondIcon();
	private static Icon IconFifthAction = BriraVik.Step.Window.StepIcons.LoadThirdIcon();
	private static Icon IconThirdAction = BriraVik.Step.Window.StepIcons.LoadFourthIcon();
	private static Icon IconFourthAction = BriraVik.Step.Window.StepIcons.LoadFifthIcon();
	private static Icon IconSeventhAction = BriraVik.Step.Window.StepIcons.LoadEleventhIcon();
	private static Icon IconEighthAction = BriraVik.Step.Window.StepIcons.LoadTenthIcon();
	private static Icon IconSixthAction = BriraVik.Step.Window.StepIcons.LoadSixthIcon();

	/// <summary>
	/// Filled only in the constructor. AddLast keeps entries in the order they are added here.
	/// </summary>
	private LinkedList<IStepInfo> AvailableStepList;
	private LinkedList<IStepCategory> AvailableCategoryList;

	#endregion

	#region Constructors

	public WindowStepFactory ()
	{
		AvailableStepList = new LinkedList<IStepInfo> ();
		AvailableCategoryList = new LinkedList<IStepCategory> ();

		// Each entry below reuses one of these two strings as its category, which ties it to one
		// of the two categories added next.
		string windowCategory = StringDecoder.Decode("ᓀᓒᓗᓍᓘᓠ");
		string controlCategory = StringDecoder.Decode("ᓀᓒᓗᓍᓘᓠᒉᒬᓘᓗᓝᓛᓘᓕᓜ");

		AvailableCategoryList.AddLast(new StepCategory(windowCategory, IconWindowCategory));
		AvailableCategoryList.AddLast(new StepCategory(controlCategory, IconControlCategory));

		WindowActionStep windowStep = new WindowActionStep();
		if (windowStep.FunctionalitySupported)
		{
			// The plain window step is listed under its own UniqueId, and the switch in CreateStep
			// maps that id back to this step.
			AvailableStepList.AddLast(new StepListEntry(windowStep.UniqueId, windowStep.Title, windowCategory, windowStep.Icon));
		}

		{
			// Ids 12101 to 12108 are consecutive, so CreateStep can turn each one into Operation 0
			// to 7 by subtracting 12101.
			StepListEntry[] windowActions = new StepListEntry[] {
				new StepListEntry(12101, StringDecoder.Decode("ᒯᓘᓌᓞᓜᒉᓝᓘᒉᓊᒉᓀᓒᓗᓍᓘᓠ"), windowCategory, IconFirstAction),
				new StepListEntry(12102, StringDecoder.Decode("ᒬᓕᓘᓜᓎᒉᓊᒉᓀᓒᓗᓍᓘᓠ"), windowCategory, IconSecondAction),
				new StepListEntry(12103, StringDecoder.Decode("ᒶᓊᓡᓒᓖᓒᓣᓎᒉᓊᒉᓀᓒᓗᓍᓘᓠ"), windowCategory, IconThirdAction),
				new StepListEntry(12104, StringDecoder.Decode("ᒶᓒᓗᓒᓖᓒᓣᓎᒉᓊᒉᓀᓒᓗᓍᓘᓠ"), windowCategory, IconFourthAction),
				new StepListEntry(12105, StringDecoder.Decode("ᒱᓒᓍᓎᒉᓀᓒᓗᓍᓘᓠ"), windowCategory, IconFifthAction),
				new StepListEntry(12106, StringDecoder.Decode("ᒻᓎᓜᓝᓘᓛᓎᒉᓊᒉᓀᓒᓗᓍᓘᓠ"), windowCategory, IconSixthAction),
				new StepListEntry(12107, StringDecoder.Decode("ᒶᓘᓟᓎᒉᓊᒉᓀᓒᓗᓍᓘᓠ"), windowCategory, IconSeventhAction),
				new StepListEntry(12108, StringDecoder.Decode("ᒻᓎᓜᓒᓣᓎᒉᓊᒉᓀᓒᓗᓍᓘᓠ"), windowCategory, IconEighthAction),
			};
			// Window actions share that same check. They are all dropped when WindowActionStep
			// is unsupported, because CreateStep builds them on it.
			foreach (StepListEntry action in windowActions) {
				if (windowStep.FunctionalitySupported) {
					AvailableStepList.AddLast (action);
				}
			}
		}

		{
			// Each step is created here only to read its support flag, id, title and icon; the
			// objects are then dropped.
			IStep[] steps = new IStep[] {
				new WaitForWindowStep(),
				new ForegroundWindowPropertiesStep(),
				new IsWindowOpenStep()
			};
			foreach (IStep step in steps) {
				if (step.FunctionalitySupported) {
					AvailableStepList.AddLast (new StepListEntry (step.UniqueId, step.Title, windowCategory, step.Icon));
				}
			}
		}

		{
			IStep[] controlSteps = new IStep[] {
				new WindowControlStep(),
				new ControlPropertiesStep()
			};
			foreach (IStep step in controlSteps) {
				if (step.FunctionalitySupported) {
					AvailableStepList.AddLast (new StepListEntry (step.UniqueId, step.Title, controlCategory, step.Icon));
				}
			}
		}

		// This separate instance is read only for its icon and support flag. All fifteen control
		// actions share that icon, and they are all kept or all dropped together.
		WindowControlStep controlStep = new WindowControlStep ();
		{
			// Ids 12201 to 12215 run in order, but CreateStep does not map them straight to
			// Operation; it folds the offset in bands.
			StepListEntry[] controlActions = new StepListEntry[] {
				new StepListEntry(12201, StringDecoder.Decode("ᒯᓘᓌᓞᓜᒉᓝᓘᒉᓊᒉᓀᓒᓗᓍᓘᓠᒉᒬᓘᓗᓝᓛᓘᓕ"), controlCategory, controlStep.Icon),
				new StepListEntry(12202, StringDecoder.Decode("ᒼᓎᓝᒉᒽᓎᓡᓝᒉᓘᓏᒉᓊᒉᓀᓒᓗᓍᓘᓠᒉᒬᓘᓗᓝᓛᓘᓕ"), controlCategory, controlStep.Icon),
				new StepListEntry(12203, StringDecoder.Decode("ᒬᓕᓒᓌᓔᒉᓘᓗᒉᓊᒉᒫᓞᓝᓝᓘᓗᒉᓘᓛᒉᒬᓑᓎᓌᓔᓋᓘᓡ"), controlCategory, controlStep.Icon),
				new StepListEntry(12204, StringDecoder.Decode("ᒬᓑᓎᓌᓔᒉᓊᒉᒬᓑᓎᓌᓔᓋᓘᓡ"), controlCategory, controlStep.Icon),
				new StepListEntry(12205, StringDecoder.Decode("ᒾᓗᓌᓑᓎᓌᓔᒉᓊᒉᒬᓑᓎᓌᓔᓋᓘᓡ"), controlCategory, controlStep.Icon),
				new StepListEntry(12206, StringDecoder.Decode("ᒮᓗᓊᓋᓕᓎᒉᓊᒉᓀᓒᓗᓍᓘᓠᒉᒬᓘᓗᓝᓛᓘᓕ"), controlCategory, controlStep.Icon),
				new StepListEntry(12207, StringDecoder.Decode("ᒭᓒᓜᓊᓋᓕᓎᒉᓊᒉᓀᓒᓗᓍᓘᓠᒉᒬᓘᓗᓝᓛᓘᓕ"), controlCategory, controlStep.Icon),
				new StepListEntry(12208, StringDecoder.Decode("ᒼᓑᓘᓠᒘᒾᓗᓑᓒᓍᓎᒉᓊᒉᓀᓒᓗᓍᓘᓠᒉᒬᓘᓗᓝᓛᓘᓕ"), controlCategory, controlStep.Icon),
				new StepListEntry(12209, StringDecoder.Decode("ᒱᓒᓍᓎᒉᓊᒉᓀᓒᓗᓍᓘᓠᒉᒬᓘᓗᓝᓛᓘᓕ"), controlCategory, controlStep.Icon),
				new StepListEntry(12210, StringDecoder.Decode("ᒶᓘᓟᓎᒉᓊᒉᓀᓒᓗᓍᓘᓠᒉᒬᓘᓗᓝᓛᓘᓕ"), controlCategory, controlStep.Icon),
				new StepListEntry(12211, StringDecoder.Decode("ᒻᓎᓜᓒᓣᓎᒉᓊᒉᓀᓒᓗᓍᓘᓠᒉᒬᓘᓗᓝᓛᓘᓕ"), controlCategory, controlStep.Icon),
				new StepListEntry(12212, StringDecoder.Decode("ᒵᓎᓏᓝᒉᒬᓕᓒᓌᓔᒉᓘᓗᒉᓊᒉᓀᓒᓗᓍᓘᓠᒉᒬᓘᓗᓝᓛᓘᓕ"), controlCategory, controlStep.Icon),
				new StepListEntry(12213, StringDecoder.Decode("ᒻᓒᓐᓑᓝᒉᒬᓕᓒᓌᓔᒉᓘᓗᒉᓊᒉᓀᓒᓗᓍᓘᓠᒉᒬᓘᓗᓝᓛᓘᓕ"), controlCategory, controlStep.Icon),
				new StepListEntry(12214, StringDecoder.Decode("ᒵᓎᓏᓝᒉᒭᓘᓞᓋᓕᓎᒖᒬᓕᓒᓌᓔᒉᓘᓗᒉᓊᒉᓀᓒᓗᓍᓘᓠᒉᒬᓘᓗᓝᓛᓘᓕ"), controlCategory, controlStep.Icon),
				new StepListEntry(12215, StringDecoder.Decode("ᒻᓒᓐᓑᓝᒉᒭᓘᓞᓋᓕᓎᒖᒬᓕᓒᓌᓔᒉᓘᓗᒉᓊᒉᓀᓒᓗᓍᓘᓠᒉᒬᓘᓗᓝᓛᓘᓕ"), controlCategory, controlStep.Icon)
			};
			foreach (StepListEntry action in controlActions) {
				if (controlStep.FunctionalitySupported) {
					AvailableStepList.AddLast (action);
				}
			}
		}
	}
	#endregion

	#region AvailableNodes
	/// <summary>
	/// Create the matching step for the given step id.
	/// </summary>
	/// <param name="id">Step id to create.</param>
	/// <returns>Created step.</returns>
	public IStep CreateStep(int id)
	{
		// Ids outside 12001 to 12225 are rejected at once. Ids inside the range that no branch
		// below handles, such as 12006 or 12109 to 12200, still reach the final null.
		if (id < 12001 || id > 12225) return null;

		switch (id)
		{
		// These ids must match each step's UniqueId, so that a listed entry recreates the same
		// step type. For example, ForegroundWindowPropertiesStep reports 12005.
		case 12001:
			return new WindowActionStep();
		case 12002:
			return new WaitForWindowStep();
		case 12003:
			return new ControlPropertiesStep();
		case 12004:
			return new WindowControlStep();
		case 12005:
			return new ForegroundWindowPropertiesStep();
		case 12007:
			return new IsWindowOpenStep();
		}

		if (id >= 12101 && id <= 12108)
		{
			WindowActionStep windowStep = new WindowActionStep();
			// For example, id 12104 gives Operation 3.
			windowStep.Operation = id - 12101;
			return windowStep;
		}

		// Every id from 12201 to 12225 lands here, including 12216 to 12225, which no listed entry
		// carries.
		if (id >= 12201)
		{
			WindowControlStep controlStep = new WindowControlStep();
			int index = id - 12201;
			// The offset is folded in three bands: index 0 to 10 is kept, 11 to 19 becomes 16 to
			// 24, and 20 to 24 becomes 11 to 15. So listed id 12212 (index 11) yields Operation
			// 16, and id 12221 (index 20) yields 11.
			if (index > 19)
				controlStep.Operation = index - 9;
			else if (index > 10)
				controlStep.Operation = index + 5;
			else
				controlStep.Operation = index;
			return controlStep;
		}

		return null;
	}

	public LinkedList<IStepInfo> AvailableSteps ()
	{
		// Returns the list itself rather than a copy, so any change a caller makes is seen by
		// later callers.
		return AvailableStepList;
	}

	public LinkedList<IStepCategory> AvailableCategories ()
	{
		return AvailableCategoryList;
	}
	#endregion
}
