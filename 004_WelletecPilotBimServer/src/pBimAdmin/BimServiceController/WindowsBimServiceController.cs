using System;
using System.ServiceProcess;

namespace Welletec.Pilot.BimServer.pBimAdmin.BimServiceController
{
    /// <summary>
    /// Wraps System.ServiceProcess.ServiceController for the named Windows service.
    /// </summary>
    class WindowsBimServiceController: IBimServiceController
    {
        private readonly ServiceController _service;

        public WindowsBimServiceController(string serviceName)
        {
            _service = new ServiceController(serviceName);
        }

        public string ServiceName => _service.ServiceName;

        /// <summary>
        /// The cast relies on ServiceStatus values matching ServiceControllerStatus for the values
        /// 1 to 7.
        /// </summary>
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
            // Waits with no timeout, so it returns only when the status is reached.
            _service.WaitForStatus((ServiceControllerStatus)status);
        }

        public void Dispose()
        {
            _service?.Dispose();
        }
    }
}
