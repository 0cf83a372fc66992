/*
 * Drives pBimAdmin's start and stop commands through PBimAdminTests.Run. A fake controller records
 * every call and changes its status, which checks that start acts only on a stopped service and
 * stop only on a running one, each followed by a wait. LinuxBimServiceController answers both
 * commands as unsupported.
 */
using System.Collections.Generic;
using Welletec.Pilot.BimServer.pBimAdmin.BimServiceController;
using Xunit;

namespace Tests
{
    /// <summary>
    /// This shares a collection with PBimAdminTests because both swap the process-wide Console.Out
    /// in Run.
    /// </summary>
    [Collection("bim_admin pipe")]
    public class ServiceCommandTests
    {
        /// <summary>
        /// Start and Stop change Status at once, and WaitForStatus only records its argument
        /// without blocking, so every call can be checked in order.
        /// </summary>
        private class FakeServiceController : IBimServiceController
        {
            public ServiceStatus Status;
            public readonly List<string> Calls = new List<string>();
            public string ServiceName => "PilotBimServer";
            public ServiceStatus GetStatus() => Status;
            public void Start() => Start(new string[0]);
            public void Start(string[] args) { Calls.Add("start " + string.Join(" ", args)); Status = ServiceStatus.Running; }
            public void Stop() { Calls.Add("stop"); Status = ServiceStatus.Stopped; }
            public void WaitForStatus(ServiceStatus status) => Calls.Add("wait " + status);
            public void Dispose() { }
        }

        [Fact]
        public void ServiceControlIsNotSupportedOnThisPlatform()
        {
            // Trim removes the line ending that follows the captured message.
            Assert.Equal("The command is not supported on this platform", PBimAdminTests.Run(new LinuxBimServiceController("PilotBimServer"), "--start").Trim());
            Assert.Equal("The command is not supported on this platform", PBimAdminTests.Run(new LinuxBimServiceController("PilotBimServer"), "--stop").Trim());
        }

        [Fact]
        public void StartStartsOnlyAStoppedService()
        {
            // StartPending counts as running, so start prints a message and calls nothing.
            var service = new FakeServiceController { Status = ServiceStatus.StartPending };
            Assert.Contains("PilotBimServer is already running", PBimAdminTests.Run(service, "-1"));
            Assert.Empty(service.Calls);

            service.Status = ServiceStatus.Stopped;
            PBimAdminTests.Run(service, "--start", "[clear]");
            // The square brackets around clear are gone by the time Start receives the argument.
            Assert.Equal(new[] { "start clear", "wait Running" }, service.Calls);
        }

        [Fact]
        public void StopStopsOnlyARunningService()
        {
            // StopPending counts as stopped, so stop prints a message and calls nothing.
            var service = new FakeServiceController { Status = ServiceStatus.StopPending };
            Assert.Contains("PilotBimServer is already stopped", PBimAdminTests.Run(service, "-0"));
            Assert.Empty(service.Calls);

            service.Status = ServiceStatus.Running;
            Assert.Contains("PilotBimServer is stopped", PBimAdminTests.Run(service, "--stop"));
            Assert.Equal(new[] { "stop", "wait Stopped" }, service.Calls);
        }
    }
}
