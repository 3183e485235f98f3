using System.Collections.Generic;

/// <summary>
/// Keys of the loop states that the loop steps keep in the run's LoopStateHolders.
/// </summary>
public static class LoopStateKeys
{
	/// <summary>
	/// The key of the step at this index inside the child macros on the stack, so the same step
	/// reached through other nested macros keeps a loop state of its own.
	/// </summary>
	public static string GetStepKey(uint stepIndex, Stack<string> childMacroStack)
	{
		return string.Join("/", childMacroStack.ToArray()) + "#" + stepIndex;
	}
}
