/*
 * Holds one assembly-wide trace source named after the executing assembly.
 */
using System.Reflection;

using Dorrinex.Diagnostics;

namespace Dorrinex.UI.OfficeManager.Workflow
{
    internal static class Static
    {
        internal static TraceSource Trace = new TraceSource(Assembly.GetExecutingAssembly().GetName().Name);
    }
}
