/*
 * Parse exception with no fields; handlers tell it apart only by type, as both constructors
 * forward straight to MMDBaseException.
 */
using ZalmeLor;

namespace BriraVik.Exceptions.Parse
{
    [ZalmeLor.Obfuscation(false)]
    [System.Reflection.Obfuscation]
    public class InvalidStepIdException : Base.MMDBaseException
    {
        public InvalidStepIdException(string message)
            : base(message)
        { }

        public InvalidStepIdException(string message, System.Exception innerException)
            : base(message, innerException)
        { }
    }
}
