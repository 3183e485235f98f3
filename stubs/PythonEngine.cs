// Adapter for the IronPython 1.x hosting class that the code names (IronPython.Hosting.PythonEngine).
// That API is not served; this class hands on to the IronPython 3.4.2 package: the variables live in
// Globals, and the engine's scope is made over that same dictionary, so Python code sees them.
using System;
using System.Collections.Generic;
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

        public void Dispose()
        {
            engine.Runtime.Shutdown();
        }
    }
}
