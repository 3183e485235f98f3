/*
 * Declares three execution exception types in one file, each deriving from MMDBaseException and
 * adding nothing beyond two constructors that forward a message and an optional inner exception.
 */
using ZalmeLor;

namespace BriraVik.Exceptions.Execution
{
    [ZalmeLor.Obfuscation(false)]
    [System.Reflection.Obfuscation]
    public class RecursiveMacroException : Base.MMDBaseException
    {
        public RecursiveMacroException(string message)
            : base(message)
        { }

        public RecursiveMacroException(string message, System.Exception innerException)
            : base(message, innerException)
        { }
    }

    /// <summary>
    /// The file name matches none of its three classes, so search for each class by its own name
    /// rather than by file.
    /// </summary>
    [ZalmeLor.Obfuscation(false)]
    [System.Reflection.Obfuscation]
    public class InvalidThreadIdException : Base.MMDBaseException
    {
        public InvalidThreadIdException(string message)
            : base(message)
        { }

        public InvalidThreadIdException(string message, System.Exception innerException)
            : base(message, innerException)
        { }
    }

    /// <summary>
    /// Handlers can tell this type apart from the other Execution exceptions only by its class,
    /// since it adds no fields.
    /// </summary>
    [ZalmeLor.Obfuscation(false)]
    [System.Reflection.Obfuscation]
    public class VariableException : Base.MMDBaseException
    {
        public VariableException(string message)
            : base(message)
        { }

        public VariableException(string message, System.Exception innerException)
            : base(message, innerException)
        { }
    }
}
