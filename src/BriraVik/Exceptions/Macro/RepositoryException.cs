/*
 * Macro exception distinguished only by type; its two constructors pass a message and optional
 * inner exception to MMDBaseException.
 */
using ZalmeLor;

namespace BriraVik.Exceptions.Macro
{
    [ZalmeLor.Obfuscation(false)]
    [System.Reflection.Obfuscation]
    public class RepositoryException : Base.MMDBaseException
    {
        public RepositoryException(string message)
            : base(message)
        { }

        public RepositoryException(string message, System.Exception innerException)
            : base(message, innerException)
        { }
    }
}
