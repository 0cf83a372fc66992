/*
 * Sends one PipeCommand per call over a new client on the "bim_admin" pipe, passing timeOut (1000
 * by default) to Start. The server's answer is printed, and failures are printed instead of
 * thrown. A timeout is reported as the service probably being down.
 */
using System;
using Welletec.Pilot.BimServer.Worker.Pipes;
using Welletec.Pilot.Pipes;

namespace Welletec.Pilot.BimServer.pBimAdmin
{
    class CommandSender
    {
        public void SendToServer(PipeCommand command, int timeOut = 1000)
        {
            try
            {
                var client = new PipeClient(PipeName.PIPE_BIM_ADMIN_NAME);
                client.Start(timeOut);
                var answer = client.SendMessage(command);
                Console.WriteLine(answer);
                client.Stop();
            }
            catch (TimeoutException e)
            {
                Console.WriteLine("Pilot-BIM-Server service is probably stopped or deleted. " + e.Message);
            }
            catch (Exception e)
            {
                Console.WriteLine("Error: [" + e.Source  + "] " + e.Message);
            }
        }
    }
}
