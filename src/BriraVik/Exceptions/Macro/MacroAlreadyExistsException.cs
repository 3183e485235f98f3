/*
 * Macro exception type deriving from MMDBaseException; its constructors add nothing and pass the
 * message and optional inner exception straight through.
 */
using ZalmeLor;

namespace BriraVik.Exceptions.Macro
{
    [ZalmeLor.Obfuscation(false)]
    [System.Reflection.Obfuscation]
    public class MacroAlreadyExistsException : Base.MMDBaseException
    {
        public MacroAlreadyExistsException(string message)
            : base(message)
        { }

        public MacroAlreadyExistsException(string message, System.Exception innerException)
            : base(message, innerException)
        { }
    }
}
