/*
 * Macro exception with no members of its own; both constructors forward to MMDBaseException, which
 * forwards in turn to System.Exception.
 */
using ZalmeLor;

namespace BriraVik.Exceptions.Macro
{
    [ZalmeLor.Obfuscation(false)]
    [System.Reflection.Obfuscation]
    public class MacroNotFoundException : Base.MMDBaseException
    {
        public MacroNotFoundException(string message)
            : base(message)
        { }

        public MacroNotFoundException(string message, System.Exception innerException)
            : base(message, innerException)
        { }
    }
}
