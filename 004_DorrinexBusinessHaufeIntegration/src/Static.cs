/*
 * Shared tracing for the assembly: a TraceSource named after the executing assembly, and
 * TraceEvent, which appends the id to the message, as in "Load failed (3001)".
 */
using Dorrinex.Diagnostics;
using System.Reflection;


namespace Dorrinex.Business.HaufeIntegration
{
    static class Static
    {
        internal static void TraceEvent(System.Diagnostics.TraceEventType eventType, int id, string message)
        {
            Trace.TraceEvent(eventType, id, string.Format("{0} ({1})", message, id));
        }

        internal static TraceSource Trace = new TraceSource(Assembly.GetExecutingAssembly().GetName().Name);

    }
}
