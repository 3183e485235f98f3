/*
 * Execution exception deriving from MMDBaseException, whose two constructors only forward a
 * message and an optional inner exception.
 */
using ZalmeLor;

namespace BriraVik.Exceptions.Execution
{
    [ZalmeLor.Obfuscation(false)]
    [System.Reflection.Obfuscation]
    public class IEException : Base.MMDBaseException
    {
        public IEException(string message)
            : base(message)
        { }

        public IEException(string message, System.Exception innerException)
            : base(message, innerException)
        { }
    }
}
