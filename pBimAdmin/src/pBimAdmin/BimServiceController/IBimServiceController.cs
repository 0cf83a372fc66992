/*
 * ServiceStatus values 1 to 7 use the same numbers as ServiceControllerStatus, so the Windows
 * controller casts between them directly. Unknown (0) is added for the Linux controller, and the
 * start and stop commands take it to mean unsupported.
 */
using System;

namespace Welletec.Pilot.BimServer.pBimAdmin.BimServiceController
{
    enum ServiceStatus
    {
        Unknown = 0,
        Stopped = 1,         // 0x00000001
        StartPending = 2,    // 0x00000002
        StopPending = 3,     // 0x00000003
        Running = 4,         // 0x00000004
        ContinuePending = 5, // 0x00000005
        PausePending = 6,    // 0x00000006
        Paused = 7,          // 0x00000007
    }

    interface IBimServiceController : IDisposable
    {
        ServiceStatus GetStatus();
        void Start();
        void Start(string[] args);
        void Stop();
        void WaitForStatus(ServiceStatus status);
        string ServiceName { get; }
    }
}
