/*
 * Adds no state to MMDBaseException; both constructors forward their arguments, so catching
 * MMDBaseException also catches this type.
 */
using ZalmeLor;

namespace BriraVik.Exceptions.Execution
{
    [ZalmeLor.Obfuscation(false)]
    [System.Reflection.Obfuscation]
    public class MacroThreadException : Base.MMDBaseException
    {
        public MacroThreadException(string message)
            : base(message)
        { }

        public MacroThreadException(string message, System.Exception innerException)
            : base(message, innerException)
        { }
    }
}
