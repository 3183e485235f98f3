using System.Drawing;
using System.Resources;

namespace BriraVik.Step.Internet
{
    /// <summary>
    /// The internet steps' icon, looked up in the assembly's resources as the other step folders'
    /// icons are. The icon files are not in the source tree, so the lookup gives a blank (null) icon.
    /// </summary>
    internal static class StepIcons
    {
        private static readonly ResourceManager resources = new ResourceManager("BriraVik.Step.Internet.StepIcons", typeof(StepIcons).Assembly);

        internal static Icon GetURLStepIcon()
        {
            return (Icon)resources.GetObject("URL");
        }
    }
}
