// Stand-in for Word's object model (Microsoft.Office.Interop.Word), the Office ribbon and add-in
// types (Microsoft.Office.Core, with the host's ribbon and its controls), Extensibility's disconnect
// modes and stdole's picture: an in-memory application with its active document; Run records each
// macro asked for with its arguments.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Word
{
    public class Document
    {
        public string FullName { get; set; }

        public string Path
        {
            get { return System.IO.Path.GetDirectoryName(FullName); }
        }
    }

    public class Application
    {
        public Application()
        {
            Runs = new List<object[]>();
        }

        /// <summary>
        /// The active document; none while no document is open.
        /// </summary>
        public Document ActiveDocument { get; set; }

        public string PathSeparator
        {
            get { return System.IO.Path.DirectorySeparatorChar.ToString(); }
        }

        /// <summary>
        /// The macros asked for, each with its arguments.
        /// </summary>
        public List<object[]> Runs { get; private set; }

        /// <summary>
        /// The answer the macros give, by macro name (none: an empty answer).
        /// </summary>
        public Dictionary<string, object> Answers { get; } = new Dictionary<string, object>();

        public object Run(string macroName, params object[] args)
        {
            var run = new object[args.Length + 1];
            run[0] = macroName;
            args.CopyTo(run, 1);
            Runs.Add(run);
            object answer;
            return Answers.TryGetValue(macroName, out answer) ? answer : null;
        }
    }
}

namespace Microsoft.Office.Core
{
    public interface IRibbonExtensibility
    {
        string GetCustomUI(string RibbonID);
    }

    public interface IRibbonUI
    {
        void Invalidate();
        void InvalidateControl(string ControlID);
    }

    public interface IRibbonControl
    {
        string Id { get; }
        object Context { get; }
        string Tag { get; }
    }

    /// <summary>
    /// A control of the host's ribbon, as the host hands it to the add-in's callbacks.
    /// </summary>
    public class RibbonControl : IRibbonControl
    {
        public string Id { get; set; }
        public object Context { get; set; }
        public string Tag { get; set; }
    }

    /// <summary>
    /// The host's ribbon: it keeps the ids of the controls that the add-in has it draw again, in
    /// order (null: all of them).
    /// </summary>
    public class RibbonUI : IRibbonUI
    {
        public List<string> Invalidated { get; } = new List<string>();

        public void Invalidate()
        {
            Invalidated.Add(null);
        }

        public void InvalidateControl(string ControlID)
        {
            Invalidated.Add(ControlID);
        }
    }

    public class COMAddIn
    {
        public object Object { get; set; }
    }
}

namespace Extensibility
{
    /// <summary>
    /// Why the host disconnects an add-in.
    /// </summary>
    public enum ext_DisconnectMode
    {
        ext_dm_HostShutdown = 0,
    }
}

namespace stdole
{
    /// <summary>
    /// A picture as OLE hands it over (the ribbon's images). The NuGet package stdole brings its
    /// own Extensibility types, which clash with the add-ins' own.
    /// </summary>
    public interface IPictureDisp
    {
    }
}
