namespace BriraVik.Common.PersonalKnowledge
{
    /// <summary>
    /// Licence levels, lowest first. A step that needs Infinite is never supported.
    /// </summary>
    public enum LicenseLevel
    {
        None,
        Infinite
    }

    /// <summary>
    /// Tells whether the installed licence covers a step's required level. No licence key is
    /// installed with this build, so the installed level is None: only steps in the minimal set run.
    /// </summary>
    public class StepSupportedFunctionality
    {
        private static readonly StepSupportedFunctionality instance = new StepSupportedFunctionality();

        private readonly LicenseLevel installedLevel = LicenseLevel.None;

        public static StepSupportedFunctionality Instance
        {
            get { return instance; }
        }

        public bool IsLicensLevelSupported(LicenseLevel level)
        {
            return level <= installedLevel && level != LicenseLevel.Infinite;
        }
    }
}
