/*
 * Execution exception type with no members of its own; its constructors hand the message and inner
 * exception straight to MMDBaseException.
 */
using ZalmeLor;

namespace BriraVik.Exceptions.Execution
{
    [System.Reflection.Obfuscation]
    [ZalmeLor.Obfuscation(false)]
    public class MacroRunningException : Base.MMDBaseException
    {
        public MacroRunningException(string message)
            : base(message)
        { }

        public MacroRunningException(string message, System.Exception innerException)
            : base(message, innerException)
        { }
    }
}
