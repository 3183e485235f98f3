/*
 * Root exception type from which every other BriraVik exception shown derives; both constructors
 * pass their arguments unchanged to System.Exception.
 */
using ZalmeLor;

namespace BriraVik.Exceptions.Base
{
    [ZalmeLor.Obfuscation(false)]
    [System.Reflection.Obfuscation]
    public class MMDBaseException : System.Exception
    {
        public MMDBaseException(string message)
            : base(message)
        { }

        public MMDBaseException(string message, System.Exception innerException)
            : base(message, innerException)
        { }
    }
}
