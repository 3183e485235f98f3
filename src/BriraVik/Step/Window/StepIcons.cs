using System.Drawing;
using System.Resources;

namespace BriraVik.Step.Window
{
    /// <summary>
    /// The window steps' icons, looked up in the assembly's resources as the other step folders'
    /// icons are. The icon files are not in the source tree, so each lookup gives a blank (null)
    /// icon.
    /// </summary>
    internal static class StepIcons
    {
        private static readonly ResourceManager resources = new ResourceManager("BriraVik.Step.Window.StepIcons", typeof(StepIcons).Assembly);

        private static Icon Load(string name)
        {
            return (Icon)resources.GetObject(name);
        }

        internal static Icon LoadFirstIcon()
        {
            return Load("First");
        }

        internal static Icon LoadSecondIcon()
        {
            return Load("Second");
        }

        internal static Icon LoadThirdIcon()
        {
            return Load("Third");
        }

        internal static Icon LoadFourthIcon()
        {
            return Load("Fourth");
        }

        internal static Icon LoadFifthIcon()
        {
            return Load("Fifth");
        }

        internal static Icon LoadSixthIcon()
        {
            return Load("Sixth");
        }

        internal static Icon LoadSeventhIcon()
        {
            return Load("Seventh");
        }

        internal static Icon LoadEighthIcon()
        {
            return Load("Eighth");
        }

        internal static Icon LoadTenthIcon()
        {
            return Load("Tenth");
        }

        internal static Icon LoadEleventhIcon()
        {
            return Load("Eleventh");
        }
    }
}
