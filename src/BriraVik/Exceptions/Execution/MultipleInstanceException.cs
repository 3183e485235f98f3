/*
 * Execution exception that differs from its base only by type, forwarding a message and optional
 * inner exception to MMDBaseException unchanged.
 */
using ZalmeLor;

namespace BriraVik.Exceptions.Execution
{
    [ZalmeLor.Obfuscation(false)]
    [System.Reflection.Obfuscation]
    public class MultipleInstanceException : Base.MMDBaseException
    {
        public MultipleInstanceException(string message)
            : base(message)
        { }

        public MultipleInstanceException(string message, System.Exception innerException)
            : base(message, innerException)
        { }
    }
}
