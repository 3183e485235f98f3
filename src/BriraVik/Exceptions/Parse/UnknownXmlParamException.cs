/*
 * Parse exception distinguished only by its type; both constructors forward a message and optional
 * inner exception to MMDBaseException unchanged.
 */
using ZalmeLor;

namespace BriraVik.Exceptions.Parse
{
    [ZalmeLor.Obfuscation(false)]
    [System.Reflection.Obfuscation]
    public class UnknownXmlParamException : Base.MMDBaseException
    {
        public UnknownXmlParamException(string message)
            : base(message)
        { }

        public UnknownXmlParamException(string message, System.Exception innerException)
            : base(message, innerException)
        { }
    }
}
