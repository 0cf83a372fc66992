using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Welletec.Pilot.BimServer.pBimAdmin;
using Welletec.Pilot.BimServer.pBimAdmin.BimServiceController;
using Welletec.Pilot.BimServer.StandIn;
using Xunit;

namespace Tests
{
    /// <summary>
    /// pBimAdmin joined as Program joins it; tests of one collection never run in parallel, so
    /// only one of them uses the pipe at a time.
    /// </summary>
    [Collection("bim_admin pipe")]
    public class PBimAdminTests : IDisposable
    {
        private readonly CancellationTokenSource _stopServer = new CancellationTokenSource();
        private Task _server;

        /// <summary>
        /// Console.Out is process-wide, so it is swapped for a StringWriter and restored in
        /// finally, even when InvokeCommand throws or the assertion fails. The assertion means
        /// every caller must pass a command the controller accepts. ServiceCommandTests also calls
        /// this.
        /// </summary>
        internal static string Run(IBimServiceController serviceController, params string[] args)
        {
            var console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                // The controller is disposed before the captured text is read.
                using var controller = new CommandsController("pBimAdmin", new CommandSender(), serviceController);
                controller.RegisterCommands();
                Assert.True(controller.InvokeCommand(args));
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        private string Run(params string[] args)
        {
            _server ??= Task.Run(() => new BimServerStandIn().ServeAsync(_stopServer.Token));
            return Run(new BimServiceControllerFactory().CreateServiceController("PilotBimServer"), args);
        }

        public void Dispose()
        {
            _stopServer.Cancel();
            // Cancelling makes WaitForConnectionAsync throw, so Wait raises an AggregateException,
            // which is swallowed. _server is null when the test never used the instance Run.
            try { _server?.Wait(); } catch (AggregateException) { }
        }

        [Fact]
        public void HelpListsEveryCommand()
        {
            var help = Run("--help");
            foreach (var names in new[] { "-h,-?,--help", "-v,--version", "-s,--status", "-1,--start [clear]", "-0,--stop", "-c,--connect", "-t,--threads", "-ct,--cthreads", "-sc,--solidcheck [mode]" })
                Assert.Contains(names, help);
        }

        [Fact]
        public void VersionIsTheServers()
        {
            Assert.Contains(typeof(BimServerStandIn).Assembly.GetName().Version.ToString(), Run("-v"));
        }

        [Fact]
        public void ConnectStoresTheConnectionThatStatusShows()
        {
            Assert.Contains("Connection: not set", Run("--status"));
            Assert.Contains("No connection is set", Run("-c"));
            Assert.Contains("db://host/pilot as admin", Run("--connect", "{db://host/pilot}", "{admin}", "{secret}"));
            var status = Run("-s");
            Assert.Contains("Connection: db://host/pilot as admin", status);
            Assert.DoesNotContain("secret", status);
            Assert.Contains("Reconnecting to db://host/pilot as admin", Run("-c"));
        }

        /// <summary>
        /// Values are given both bare and in square brackets. Calling the command again with no
        /// value must report the stored value, and so must the status report.
        /// </summary>
        [Theory]
        [InlineData("-t", "4", "Threads: 4")]
        [InlineData("--cthreads", "[2]", "Collision detector threads: 2")]
        [InlineData("-sc", "[strict]", "Solid check mode: strict")]
        public void SettingIsStoredAndQueried(string command, string value, string query)
        {
            Run(command, value);
            Assert.Contains(query, Run(command));
            Assert.Contains(query, Run("-s"));
        }

        [Fact]
        public void ThreadsCountMustBeAPositiveWholeNumber()
        {
            // 0 fails the positive check and x fails parsing. Neither changes a count, so Threads
            // keeps its starting value of 1.
            Assert.Contains("'0' is not a positive whole number", Run("-ct", "0"));
            Assert.Contains("'x' is not a positive whole number", Run("--threads", "x"));
            Assert.Contains("Threads: 1", Run("-t"));
        }

        [Fact]
        public void WithoutServerTheServiceIsProbablyStopped()
        {
            Assert.Contains("Pilot-BIM-Server service is probably stopped or deleted.", Run(new LinuxBimServiceController("PilotBimServer"), "-v"));
        }

        [Fact]
        public void UnknownOrNoCommandIsNotInvoked()
        {
            using var controller = new CommandsController("pBimAdmin", new CommandSender(), new LinuxBimServiceController("PilotBimServer"));
            controller.RegisterCommands();
            Assert.False(controller.InvokeCommand(new string[0]));
            // -H is refused although -h is registered, so command names are matched by case.
            Assert.False(controller.InvokeCommand(new[] { "-H" }));
        }
    }
}
