// Adapter for the IronPython 1.x hosting class that the code names (IronPython.Hosting.PythonEngine).
// That API is not served; this class hands on to the IronPython 3.4.2 package: the variables live in
// Globals, and the engine's scope is made over that same dictionary, so Python code sees them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using Microsoft.Scripting;
using Microsoft.Scripting.Hosting;

namespace IronPython.Hosting
{
    public class PythonEngine : IDisposable
    {
        private readonly ScriptEngine engine;
        private readonly ScriptScope scope;
        private readonly Dictionary<string, object> globals = new Dictionary<string, object>();

        public PythonEngine()
        {
            engine = Python.CreateEngine();
            scope = engine.CreateScope(globals);
        }

        public Dictionary<string, object> Globals
        {
            get { return globals; }
        }

        /// <summary>
        /// Runs Python statements over the variables.
        /// </summary>
        public void Execute(string code)
        {
            Run(engine.CreateScriptSourceFromString(code, SourceCodeKind.Statements));
        }

        /// <summary>
        /// The value of a Python expression over the variables, as Python's str() writes it.
        /// </summary>
        public string Evaluate(string expression)
        {
            object value = Run(engine.CreateScriptSourceFromString(expression, SourceCodeKind.Expression));
            object text = engine.Operations.Invoke(engine.GetBuiltinModule().GetVariable<object>("str"), value);
            return (string)text;
        }

        /// <summary>
        /// Runs the Python file at the path over the variables.
        /// </summary>
        public void ExecuteFile(string path)
        {
            Run(engine.CreateScriptSourceFromFile(path, Encoding.UTF8, SourceCodeKind.Statements));
        }

        /// <summary>
        /// Puts a folder on the module search path, once.
        /// </summary>
        public void AddToPath(string directory)
        {
            ICollection<string> paths = engine.GetSearchPaths();
            if (!paths.Contains(directory))
            {
                paths.Add(directory);
                engine.SetSearchPaths(paths);
            }
        }

        /// <summary>
        /// Where print writes from now on.
        /// </summary>
        public void SetStandardOutput(Stream stream)
        {
            engine.Runtime.IO.SetOutput(stream, Encoding.UTF8);
        }

        /// <summary>
        /// A Python error comes out with Python's message, such as "NameError: name 'x' is not defined".
        /// </summary>
        private object Run(ScriptSource source)
        {
            try
            {
                return source.Execute(scope);
            }
            catch (Exception ex) when (!(ex is ThreadAbortException))
            {
                string message;
                string typeName;
                engine.GetService<ExceptionOperations>().GetExceptionMessage(ex, out message, out typeName);
                throw new InvalidOperationException(message, ex);
            }
        }

        public void Dispose()
        {
            engine.Runtime.Shutdown();
        }
    }
}
