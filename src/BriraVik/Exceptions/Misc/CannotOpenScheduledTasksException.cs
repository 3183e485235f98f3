/*
 * Misc exception type deriving from MMDBaseException; both constructors forward the message and,
 * when given, the inner exception without adding state.
 */
using ZalmeLor;

namespace BriraVik.Exceptions.Misc
{
    [ZalmeLor.Obfuscation(false)]
    [System.Reflection.Obfuscation]
    public class CannotOpenScheduledTasksException : Base.MMDBaseException
    {
        public CannotOpenScheduledTasksException(string message)
            : base(message)
        { }

        public CannotOpenScheduledTasksException(string message, System.Exception innerException)
            : base(message, innerException)
        { }
    }
}
