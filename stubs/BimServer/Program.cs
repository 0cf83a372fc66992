// Stand-in for the Pilot-BIM-Server, which is not here: serves the admin pipe until Ctrl+C.
using System;
using System.Threading;
using Welletec.Pilot.BimServer.StandIn;
using Welletec.Pilot.BimServer.Worker.Pipes;

using var stop = new CancellationTokenSource();
Console.CancelKeyPress += (_, e) => { e.Cancel = true; stop.Cancel(); };
Console.WriteLine($"Pilot-BIM-Server stand-in serving pipe '{PipeName.PIPE_BIM_ADMIN_NAME}'; Ctrl+C stops it.");
try
{
    await new BimServerStandIn().ServeAsync(stop.Token);
}
catch (OperationCanceledException)
{
}
