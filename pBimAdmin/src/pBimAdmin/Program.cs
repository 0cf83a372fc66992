/*
 * Creates the OS-specific controller for the "PilotBimServer" service, hands it to a
 * CommandsController, registers the commands and runs the one named by the arguments. When no
 * command matches, it prints how to get help. The app name comes from the process's friendly name
 * without extension and appears in the hint and help usage. The using declaration disposes the
 * controller, and with it the service controller, when Main ends.
 */
using System;
using System.IO;
using Welletec.Pilot.BimServer.pBimAdmin.BimServiceController;

namespace Welletec.Pilot.BimServer.pBimAdmin
{
    class Program
    {
        static void Main(string[] args)
        {
            var appName = Path.GetFileNameWithoutExtension(AppDomain.CurrentDomain.FriendlyName);
            var bimServiceControllerFactory = new BimServiceControllerFactory();
            IBimServiceController serviceController = bimServiceControllerFactory.CreateServiceController("PilotBimServer");
            using var controller = new CommandsController(appName, new CommandSender(), serviceController);
            controller.RegisterCommands();
            if (!controller.InvokeCommand(args))
            {
                Console.WriteLine("Type '" + appName + " --help, -h, -?' for help.");
                Console.WriteLine();
            }
        }
    }
}
