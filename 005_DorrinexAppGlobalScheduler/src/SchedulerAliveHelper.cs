using System;
using System.ServiceModel;
using System.Diagnostics;


namespace Dorrinex.App.Global.Scheduler
{
    /// <summary>
    /// Checks if the Scheduler Win Service is Online.
    /// It stores the status to prevent repeated server-requests, unless a new check is forced.
    /// </summary>
    public class SchedulerAliveHelper
    {
        private static int _isAlive = -213456789;
        private static object _lockObject = new object();

        public bool IsAlive()
        {
            return IsAlive("False");
        }

        public bool IsAlive(string forceNew)
        {
            lock (_lockObject)
            {
                if (_isAlive == -213456789 || forceNew == "True")
                {
                #if (TRACE)
                Static.Trace.TraceEvent(TraceEventType.Information, 1, "IsAlive {");
                #endif

                    Dorrinex.Services.RemoteControl.IScheduler _schedulerService = null;
                    bool success = false;

                    try
                    {
                        _schedulerService = new ChannelFactory<Dorrinex.Services.RemoteControl.IScheduler>("SchedulerEndpoint").CreateChannel();
                        _schedulerService.GetLoginData(null);
                        ((ICommunicationObject)_schedulerService).Close();
                        success = true;
                        _isAlive = 1;
                        return true;
                    }
                    catch (EndpointNotFoundException ex)
                    {
                #if (TRACE)
                Static.Trace.TraceEvent(TraceEventType.Information, 1, "IsAlive exception={0}", ex.ToString());
                #endif

                        _isAlive = 0;
                        return false;
                    }
                    catch (CommunicationException ex)
                    {
                #if (TRACE)
                Static.Trace.TraceEvent(TraceEventType.Information, 1, "IsAlive exception={0}", ex.ToString());
                #endif

                        _isAlive = 0;
                        return false;
                    }
                    catch (TimeoutException ex)
                    {
                #if (TRACE)
                Static.Trace.TraceEvent(TraceEventType.Information, 1, "IsAlive exception={0}", ex.ToString());
                #endif

                        _isAlive = 0;
                        return false;
                    }
                    catch (Exception ex)
                    {
                #if (TRACE)
                Static.Trace.TraceEvent(TraceEventType.Information, 1, "IsAlive exception={0}", ex.ToString());
                #endif

                        _isAlive = 0;
                        return false;
                    }
                    finally
                    {
                        if (!success && _schedulerService != null)
                        {
                            ((ICommunicationObject)_schedulerService).Abort();
                        }
                #if (TRACE)
                Static.Trace.TraceEvent(TraceEventType.Information, 1, "} ... IsAlive");
                #endif
                    }
                }
            }
            return _isAlive == 1;
        }
    }
}
