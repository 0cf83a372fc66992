/*
 * Picks the controller for the current OS. Windows gets the System.ServiceProcess wrapper, and
 * every other platform gets the Linux controller, whose members do nothing.
 */
using System.Runtime.InteropServices;

namespace Welletec.Pilot.BimServer.pBimAdmin.BimServiceController
{
    class BimServiceControllerFactory
    {
        public IBimServiceController CreateServiceController(string serviceName)
        {
            if(RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                return new WindowsBimServiceController(serviceName);
            return new LinuxBimServiceController(serviceName);
        }
    }
}
