/*
 * Stores a form's window state, location and size for WindowHelper to save and restore.
 */
using System.Windows.Forms;
using System.Drawing;

public interface IWindowSettings
{
	FormWindowState WindowState
	{
		get;
		set;
	}

	Point WindowLocation
	{
		get;
		set;
	}

	Size WindowSize
	{
		get;
		set;
	}
}
