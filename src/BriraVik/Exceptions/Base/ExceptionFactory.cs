/*
 * Builds, without raising, each exception type of the BriraVik.Exceptions hierarchy through a pair
 * of static overloads per type: one takes only a message, the other also wraps an inner exception.
 * Every method calls the matching constructor and hands back the new instance, so a caller still
 * has to write throw around the call for anything to be raised. The methods share no state, so
 * they can be called in any order. Every returned type derives from MMDBaseException, so one catch
 * of that type handles anything built here.
 */
namespace BriraVik.Exceptions.Base
{
    /// <summary>
    /// The class is not marked static, so it can be instantiated, but an instance has no members of
    /// its own and all use goes through the type name.
    /// </summary>
    public class ExceptionFactory
    {
        /// <summary>
        /// Returns the root type itself rather than a subclass, so a catch written for a specific
        /// subclass will not match what this produces.
        /// </summary>
        public static MMDBaseException CreateMMDBaseException(string message)
        {
            return new MMDBaseException(message);
        }

        /// <summary>
        /// System.Exception stores innerException as InnerException; passing null gives the same
        /// result as the one-argument overload with the same message.
        /// </summary>
        public static MMDBaseException CreateMMDBaseException(string message, System.Exception innerException)
        {
            return new MMDBaseException(message, innerException);
        }

        /// <summary>
        /// The return type is the concrete class, not MMDBaseException, so handlers for that class
        /// catch it when thrown, without a cast.
        /// </summary>
        public static Execution.IEException CreateIEException(string message)
        {
            return new Execution.IEException(message);
        }

        /// <summary>
        /// A null message is accepted by System.Exception, whose Message property then returns a
        /// default text instead of null.
        /// </summary>
        public static Execution.IEException CreateIEException(string message, System.Exception innerException)
        {
            return new Execution.IEException(message, innerException);
        }

        /// <summary>
        /// Qualified names such as Parse.StepIDNotFoundException are resolved against the enclosing
        /// BriraVik.Exceptions namespace, so they refer to the classes under
        /// BriraVik.Exceptions.Parse.
        /// </summary>
        public static Parse.StepIDNotFoundException CreateStepIDNotFoundException(string message)
        {
            return new Parse.StepIDNotFoundException(message);
        }

        /// <summary>
        /// Like the other two-argument overloads, this keeps the wrapped exception and its stack
        /// trace reachable through InnerException while the new, more specific type is thrown.
        /// </summary>
        public static Parse.StepIDNotFoundException CreateStepIDNotFoundException(string message, System.Exception innerException)
        {
            return new Parse.StepIDNotFoundException(message, innerException);
        }

        public static Parse.InvalidValueException CreateInvalidValueException(string message)
        {
            return new Parse.InvalidValueException(message);
        }

        public static Parse.InvalidValueException CreateInvalidValueException(string message, System.Exception innerException)
        {
            return new Parse.InvalidValueException(message, innerException);
        }

        public static Parse.InvalidStepIdException CreateInvalidStepIdException(string message)
        {
            return new Parse.InvalidStepIdException(message);
        }

        public static Parse.InvalidStepIdException CreateInvalidStepIdException(string message, System.Exception innerException)
        {
            return new Parse.InvalidStepIdException(message, innerException);
        }

        /// <summary>
        /// Same pattern as the other Parse overloads; the message text is passed through untouched,
        /// so any context such as a macro name must already be in it.
        /// </summary>
        public static Parse.CannotLoadMacroException CreateCannotLoadMacroException(string message)
        {
            return new Parse.CannotLoadMacroException(message);
        }

        public static Parse.CannotLoadMacroException CreateCannotLoadMacroException(string message, System.Exception innerException)
        {
            return new Parse.CannotLoadMacroException(message, innerException);
        }

        /// <summary>
        /// The Misc group starts here; its types live under BriraVik.Exceptions.Misc and, like
        /// every type here, derive from MMDBaseException.
        /// </summary>
        public static Misc.WindowException CreateWindowException(string message)
        {
            return new Misc.WindowException(message);
        }

        public static Misc.WindowException CreateWindowException(string message, System.Exception innerException)
        {
            return new Misc.WindowException(message, innerException);
        }

        public static Misc.CannotOpenScheduledTasksException CreateCannotOpenScheduledTasksException(string message)
        {
            return new Misc.CannotOpenScheduledTasksException(message);
        }

        public static Misc.CannotOpenScheduledTasksException CreateCannotOpenScheduledTasksException(string message, System.Exception innerException)
        {
            return new Misc.CannotOpenScheduledTasksException(message, innerException);
        }

        /// <summary>
        /// The Macro group follows; the namespace is spelled Macro, so it names
        /// BriraVik.Exceptions.Macro rather than any macro class.
        /// </summary>
        public static Macro.RepositoryException CreateRepositoryException(string message)
        {
            return new Macro.RepositoryException(message);
        }

        public static Macro.RepositoryException CreateRepositoryException(string message, System.Exception innerException)
        {
            return new Macro.RepositoryException(message, innerException);
        }

        public static Macro.MacroNotFoundException CreateMacroNotFoundException(string message)
        {
            return new Macro.MacroNotFoundException(message);
        }

        public static Macro.MacroNotFoundException CreateMacroNotFoundException(string message, System.Exception innerException)
        {
            return new Macro.MacroNotFoundException(message, innerException);
        }

        public static Macro.MacroAlreadyExistsException CreateMacroAlreadyExistsException(string message)
        {
            return new Macro.MacroAlreadyExistsException(message);
        }

        public static Macro.MacroAlreadyExistsException CreateMacroAlreadyExistsException(string message, System.Exception innerException)
        {
            return new Macro.MacroAlreadyExistsException(message, innerException);
        }

        /// <summary>
        /// UnknownXmlParamException belongs to Parse even though its overloads sit after the Macro
        /// group; the order of methods in this class has no effect on behaviour.
        /// </summary>
        public static Parse.UnknownXmlParamException CreateUnknownXmlParamException(string message)
        {
            return new Parse.UnknownXmlParamException(message);
        }

        public static Parse.UnknownXmlParamException CreateUnknownXmlParamException(string message, System.Exception innerException)
        {
            return new Parse.UnknownXmlParamException(message, innerException);
        }

        /// <summary>
        /// The Execution group resumes here, continuing from the IEException overloads near the top
        /// of the class.
        /// </summary>
        public static Execution.RecursiveMacroException CreateRecursiveMacroException(string message)
        {
            return new Execution.RecursiveMacroException(message);
        }

        public static Execution.RecursiveMacroException CreateRecursiveMacroException(string message, System.Exception innerException)
        {
            return new Execution.RecursiveMacroException(message, innerException);
        }

        public static Execution.MultipleInstanceException CreateMultipleInstanceException(string message)
        {
            return new Execution.MultipleInstanceException(message);
        }

        public static Execution.MultipleInstanceException CreateMultipleInstanceException(string message, System.Exception innerException)
        {
            return new Execution.MultipleInstanceException(message, innerException);
        }

        public static Execution.MacroThreadException CreateMacroThreadException(string message)
        {
            return new Execution.MacroThreadException(message);
        }

        public static Execution.MacroThreadException CreateMacroThreadException(string message, System.Exception innerException)
        {
            return new Execution.MacroThreadException(message, innerException);
        }

        public static Execution.MacroRunningException CreateMacroRunningException(string message)
        {
            return new Execution.MacroRunningException(message);
        }

        public static Execution.MacroRunningException CreateMacroRunningException(string message, System.Exception innerException)
        {
            return new Execution.MacroRunningException(message, innerException);
        }

        public static Execution.VariableException CreateVariableException(string message)
        {
            return new Execution.VariableException(message);
        }

        public static Execution.VariableException CreateVariableException(string message, System.Exception innerException)
        {
            return new Execution.VariableException(message, innerException);
        }

        /// <summary>
        /// A new exception type needs both a class deriving from MMDBaseException and a matching
        /// pair of overloads here before callers can build it through this factory.
        /// </summary>
        public static Execution.InvalidThreadIdException CreateInvalidThreadIdException(string message)
        {
            return new Execution.InvalidThreadIdException(message);
        }

        public static Execution.InvalidThreadIdException CreateInvalidThreadIdException(string message, System.Exception innerException)
        {
            return new Execution.InvalidThreadIdException(message, innerException);
        }
    }
}
