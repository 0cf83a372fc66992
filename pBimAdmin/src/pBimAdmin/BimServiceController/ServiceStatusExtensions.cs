/*
 * Turns a status into the lower-case word used in messages such as "<service> is stopped". Only
 * five states have their own word. ContinuePending, PausePending, Unknown and any other value all
 * print as "unknown".
 */
namespace Welletec.Pilot.BimServer.pBimAdmin.BimServiceController
{
    static class ServiceStatusExtensions
    {
        public static string StatusToString(this ServiceStatus status)
        {
            switch (status)
            {
                case ServiceStatus.Running:
                    return "running";
                case ServiceStatus.Stopped:
                    return "stopped";
                case ServiceStatus.Paused:
                    return "paused";
                case ServiceStatus.StopPending:
                    return "stopping";
                case ServiceStatus.StartPending:
                    return "starting";
                default:
                    return "unknown";
            }
        }
    }
}
