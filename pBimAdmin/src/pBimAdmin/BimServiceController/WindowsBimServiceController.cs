/*
 * Wraps one System.ServiceProcess ServiceController for the named service, created in the
 * constructor and reused by every call. Statuses cross between the two enums by a plain numeric
 * cast, which works because their values match. Start and Stop pass straight through.
 * WaitForStatus is bounded and swallows its timeout, so callers read the status again afterwards,
 * and Dispose releases the wrapped ServiceController.
 */
using System;
using System.ServiceProcess;

namespace Welletec.Pilot.BimServer.pBimAdmin.BimServiceController
{
    class WindowsBimServiceController: IBimServiceController
    {
        private readonly ServiceController _service;

        public WindowsBimServiceController(string serviceName)
        {
            _service = new ServiceController(serviceName);
        }

        public string ServiceName => _service.ServiceName;

        public ServiceStatus GetStatus() => (ServiceStatus)(_service?.Status ?? throw new Exception("not installed"));

        public void Start()
        {
            _service.Start();
        }

        public void Start(string[] args)
        {
            _service.Start(args);
        }

        public void Stop()
        {
            _service.Stop();
        }

        public void WaitForStatus(ServiceStatus status)
        {
            // Returns when the status is reached or after 30 seconds, the service manager's
            // default start timeout, whichever comes first.
            try { _service.WaitForStatus((ServiceControllerStatus)status, TimeSpan.FromSeconds(30)); }
            catch (System.ServiceProcess.TimeoutException) { }
        }

        public void Dispose()
        {
            _service?.Dispose();
        }
    }
}
