/*
 * Parse exception deriving from MMDBaseException; its two constructors forward a message and an
 * optional inner exception with no further logic.
 */
using ZalmeLor;

namespace BriraVik.Exceptions.Parse
{
    [ZalmeLor.Obfuscation(false)]
    [System.Reflection.Obfuscation]
    public class CannotLoadMacroException : Base.MMDBaseException
    {
        public CannotLoadMacroException(string message)
            : base(message)
        { }

        public CannotLoadMacroException(string message, System.Exception innerException)
            : base(message, innerException)
        { }
    }
}
