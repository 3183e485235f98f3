/*
 * Parse exception deriving from MMDBaseException; it carries only the message and inner exception
 * that System.Exception already stores.
 */
using ZalmeLor;

namespace BriraVik.Exceptions.Parse
{
    [ZalmeLor.Obfuscation(false)]
    [System.Reflection.Obfuscation]
    public class StepIDNotFoundException : Base.MMDBaseException
    {
        public StepIDNotFoundException(string message)
            : base(message)
        { }

        public StepIDNotFoundException(string message, System.Exception innerException)
            : base(message, innerException)
        { }
    }
}
