/*
 * Parse exception type whose constructors hand their message and optional inner exception
 * unchanged to MMDBaseException and add no state.
 */
using ZalmeLor;

namespace BriraVik.Exceptions.Parse
{
    [ZalmeLor.Obfuscation(false)]
    [System.Reflection.Obfuscation]
    public class InvalidValueException : Base.MMDBaseException
    {
        public InvalidValueException(string message)
            : base(message)
        { }

        public InvalidValueException(string message, System.Exception innerException)
            : base(message, innerException)
        { }
    }
}
