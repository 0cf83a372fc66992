/*
 * Every member does nothing, and GetStatus always returns Unknown. CommandsController's start and
 * stop commands check for Unknown and return before calling Start, Stop or WaitForStatus, so on
 * this platform they only print an unsupported-platform message.
 */
namespace Welletec.Pilot.BimServer.pBimAdmin.BimServiceController
{
    class LinuxBimServiceController : IBimServiceController
    {
        public LinuxBimServiceController(string serviceName)
        {
            ServiceName = serviceName;
        }

        public string ServiceName { get; }

        public ServiceStatus GetStatus()
        {
            return ServiceStatus.Unknown;
        }

        public void Start()
        {
        }

        public void Start(string[] args)
        {
        }

        public void Stop()
        {
        }

        public void WaitForStatus(ServiceStatus status)
        {
        }

        public void Dispose()
        {
        }
    }
}
