/*
 * Holds five independent on/off switches for macro logging, each a plain field exposed through a
 * get/set property with no validation or coupling between them.
 */
namespace BriraVik.Macro
{
    public class LoggingOptions : ILoggingOptions
    {
        /// <summary>
        /// The fields have no initializers and there is no constructor, so every switch reads false
        /// until a caller sets it.
        /// </summary>
        private bool loggingEnabled;
        private bool logStepStart;
        private bool logStepSuccess;
        private bool logStepFailure;
        private bool logDetailedInfo;

        public bool LoggingEnabled
        {
            get { return loggingEnabled; }
            set { loggingEnabled = value; }
        }
        public bool LogStepStart
        {
            get { return logStepStart; }
            set { logStepStart = value; }
        }
        public bool LogStepSuccess
        {
            get { return logStepSuccess; }
            set { logStepSuccess = value; }
        }
        public bool LogStepFailure
        {
            get { return logStepFailure; }
            set { logStepFailure = value; }
        }
        public bool LogDetailedInfo
        {
            get { return logDetailedInfo; }
            set { logDetailedInfo = value; }
        }
    }
}
