namespace BriraVik
{
    /// <summary>
    /// Thrown while the main window is made when the program cannot start; Program shows its
    /// message and ends.
    /// </summary>
    public class StartupFailureException : Exceptions.Base.MMDBaseException
    {
        public StartupFailureException(string message, System.Exception innerException)
            : base(message, innerException)
        { }
    }

    /// <summary>
    /// Thrown while the main window is made for an error that has already been shown to the user;
    /// Program ends without another dialog.
    /// </summary>
    public class ErrorReportException : Exceptions.Base.MMDBaseException
    {
        public ErrorReportException(string message)
            : base(message)
        { }
    }
}
