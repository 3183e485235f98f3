/*
 * Shows error dialogs and saves or restores a form's placement through an IWindowSettings store.
 * Size and location are saved only while the form is Normal, so a restore uses the last
 * unmaximized bounds, and each stored value is applied only if it passes a range check.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

public static class WindowHelper
{
	public static void ShowError(string message, Exception exception)
	{
		string text = StringDecoder.Decode("ᒶᓊᓌᓛᓘᒉᒶᒭᒉᓎᓗᓌᓘᓞᓗᓝᓎᓛᓎᓍᒉᓊᒉᓌᓘᓗᓏᓒᓐᓞᓛᓊᓝᓒᓘᓗᒖᓜᓢᓜᓝᓎᓖᒉᓎᓛᓛᓘᓛᒉᓒᓗᒉ") + message + StringDecoder.Decode("ᒗᒉᒽᓑᓒᓜᒉᓎᓛᓛᓘᓛᒉᓐᓎᓗᓎᓛᓊᓕᓕᓢᒉᓑᓊᓙᓙᓎᓗᓜᒉᓠᓑᓎᓗᒉᓝᓑᓎᒉᓌᓘᓗᓏᓒᓐᓞᓛᓊᓝᓒᓘᓗᒉᓏᓒᓕᓎᒉᓒᓜᒉᓋᓛᓘᓔᓎᓗᒗ") + Environment.NewLine + Environment.NewLine + StringDecoder.Decode("ᒲᓗᒉᓖᓘᓜᓝᒉᓌᓊᓜᓎᓜᒕᒉᓍᓎᓕᓎᓝᓒᓗᓐᒉᓊᓕᓕᒉᓝᓑᓎᒉᓞᓜᓎᓛᒉᓌᓘᓗᓏᓒᓐᓞᓛᓊᓝᓒᓘᓗᒉᓏᓒᓕᓎᓜᒉᓒᓗᒉᒶᓊᓌᓛᓘᒉᒶᒭᒉᓝᓑᓎᒉᓕᓘᓌᓊᓕᒉᓞᓜᓎᓛᒉᓜᓎᓝᓝᓒᓗᓐᒉᓏᓘᓕᓍᓎᓛᒉᒑᓝᓢᓙᓒᓌᓊᓕᓕᓢᒉᒬᒣᓅᒭᓘᓌᓞᓖᓎᓗᓝᓜᒉᓊᓗᓍᒉᒼᓎᓝᓝᓒᓗᓐᓜᓅᒾᒼᒮᒻᓈᒷᒪᒶᒮᓅᒵᓘᓌᓊᓕᒉᒼᓎᓝᓝᓒᓗᓐᓜᓅᒪᓙᓙᓕᓒᓌᓊᓝᓒᓘᓗᒉᒭᓊᓝᓊᓅᒶᓊᓌᓛᓘᒶᒭᒒᒉᒉᓜᓘᓕᓟᓎᓜᒉᓝᓑᓎᒉᓙᓛᓘᓋᓕᓎᓖᒗᒉᒯᓘᓛᒉᓖᓘᓛᓎᒉᓒᓗᓏᓘᓛᓖᓊᓝᓒᓘᓗᒕᒉᓙᓕᓎᓊᓜᓎᒉᓌᓘᓗᓝᓊᓌᓝᒉᓝᓘᒉᓜᓞᓙᓙᓘᓛᓝᒩᓖᓊᓌᓛᓘᒶᒭᒗᓌᓘᓖᒗ") + Environment.NewLine + Environment.NewLine + exception.Message;
		// Only the first inner exception's message is appended, and deeper nesting is dropped.
		if (exception.InnerException != null)
		{
			text = text + StringDecoder.Decode("ᒣᒉ") + exception.InnerException.Message;
		}
		MessageBox.Show(text, StringDecoder.Decode("ᒶᓊᓌᓛᓘᒉᒶᒭ"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
	}

	public static void SaveWindowState(IWindowSettings settings, Form form)
	{
		if (form.WindowState == FormWindowState.Normal)
		{
			// ClientSize is saved here, which matches the ClientSize assignment on restore.
			settings.WindowSize = form.ClientSize;
			settings.WindowLocation = form.Location;
		}
		settings.WindowState = form.WindowState;
	}

	public static void RestoreWindowState(IWindowSettings settings, Form form)
	{
		Size windowSize = settings.WindowSize;
		Point windowLocation = settings.WindowLocation;
		FormWindowState windowState = settings.WindowState;
		// A size of 200 or less in either dimension, such as an unset 0x0, leaves the form's
		// current size.
		if (windowSize.Height > 200 && windowSize.Width > 200)
		{
			form.ClientSize = windowSize;
		}
		// Location must fall inside the primary screen's right and bottom edges: X=5000 on a
		// 1920-wide screen is ignored.
		if (windowLocation.X >= 0 && windowLocation.Y >= 0)
		{
			if (windowLocation.X < Screen.PrimaryScreen.Bounds.Right)
			{
				if (windowLocation.Y < Screen.PrimaryScreen.Bounds.Bottom)
				{
					form.Location = windowLocation;
				}
			}
		}
		// A stored Minimized state is skipped, so the form never reopens minimized.
		if (windowState == FormWindowState.Normal || windowState == FormWindowState.Maximized)
		{
			form.WindowState = windowState;
		}
	}
}
