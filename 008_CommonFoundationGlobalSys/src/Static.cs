/*
 * Internal logging through a TraceSource named after the executing assembly. Every level wrapper
 * routes through Log, which prefixes the message with a local timestamp and uses event id 0, and
 * exceptions are always logged at Critical.
 */
using System;
using System.Diagnostics;
using System.Reflection;

namespace Common.Foundation.Global.Sys
{
    static class Static
    {
        internal static TraceSource Trace = new TraceSource(Assembly.GetExecutingAssembly().GetName().Name);

        internal static void Log(TraceEventType type, string message)
        {
            // The timestamp uses the current culture's default date and time format.
            Trace.TraceEvent(type, 0, string.Format(@"[{0}] {1}", DateTime.Now.ToString(), message));
        }

        internal static void LogInformation(string message)
        {
            Log(System.Diagnostics.TraceEventType.Information, message);
        }

        internal static void LogWarning(string message)
        {
            Log(System.Diagnostics.TraceEventType.Warning, message);
        }

        internal static void LogError(string message)
        {
            Log(System.Diagnostics.TraceEventType.Error, message);
        }

        internal static void LogException(Exception e)
        {
            Log(System.Diagnostics.TraceEventType.Critical, e.ToString());
        }

        internal static void LogException(Exception e, string additionalMessage)
        {
            Log(System.Diagnostics.TraceEventType.Critical, string.Format(@"{0}: {1}", additionalMessage, e.ToString()));
        }

        internal static string ToString(object value)
        {
            // Null becomes an empty string, so a missing WMI property such as Sid yields "".
            if(value != null)
            {
                return (value.ToString());
            }
            return (string.Empty);
        }
    }
}
