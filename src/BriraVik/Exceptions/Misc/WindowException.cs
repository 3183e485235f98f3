/*
 * Misc exception adding nothing to MMDBaseException beyond its own type, with both constructors
 * forwarding their arguments unchanged.
 */
using ZalmeLor;

namespace BriraVik.Exceptions.Misc
{
    [ZalmeLor.Obfuscation(false)]
    [System.Reflection.Obfuscation]
    public class WindowException : Base.MMDBaseException
    {
        public WindowException(string message)
            : base(message)
        { }

        public WindowException(string message, System.Exception innerException)
            : base(message, innerException)
        { }
    }
}
