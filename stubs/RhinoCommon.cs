// Stand-in for Rhino's RhinoCommon, which no registry here serves: only what FacadeUnitPlacer calls.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Rhino.Commands;

namespace Rhino
{
    public class RhinoDoc
    {
    }

    public static class RhinoApp
    {
        public static event EventHandler? Idle;

        public static void WriteLine(string message) => Console.WriteLine(message);

        public static bool RunScript(string script, bool echo)
        {
            const string runPython = "_-RunPythonScript ";
            if (script.StartsWith(runPython))
            {
                var info = new ProcessStartInfo("python3", script.Substring(runPython.Length));
                info.Environment["PYTHONPATH"] = AppContext.BaseDirectory;
                using var python = Process.Start(info)!;
                python.WaitForExit();
                return python.ExitCode == 0;
            }

            var command = Command.Loaded.Find(c => c.EnglishName == script);
            if (command == null || command.Run(new RhinoDoc()) != Result.Success)
                return false;
            // Idle fires here once, right after a command succeeds; in Rhino it is raised by the
            // application whenever its message loop goes idle, not by RunScript.
            Idle?.Invoke(null, EventArgs.Empty);
            return true;
        }
    }
}

namespace Rhino.Commands
{
    public enum Result
    {
        Success,
        Failure,
    }

    public enum RunMode
    {
        Interactive,
    }

    public abstract class Command
    {
        internal static readonly List<Command> Loaded = new();

        protected Command() { Loaded.Add(this); }

        public abstract string EnglishName { get; }

        protected abstract Result RunCommand(RhinoDoc doc, RunMode mode);

        internal Result Run(RhinoDoc doc) => RunCommand(doc, RunMode.Interactive);
    }
}

namespace Rhino.PlugIns
{
    public abstract class PlugIn
    {
    }
}

namespace Rhino.Geometry
{
    public struct Point3d
    {
    }
}
