/*
 * Holds one shared TraceSource, named after the executing assembly, for tracing.
 */
using System.Diagnostics;
using System.Reflection;

namespace Dorrinex.App.Global.Scheduler
{
	internal static class Static
	{
		internal static TraceSource Trace = new TraceSource(Assembly.GetExecutingAssembly().GetName().Name);
	}
}
