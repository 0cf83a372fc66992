// Stand-in for the Pilot-BIM-Server, which is not here: it answers pBimAdmin's pipe commands
// from state it keeps, and connects to no Pilot-Server.
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Welletec.Pilot.BimServer.Worker.Pipes;
using Welletec.Pilot.Pipes;

namespace Welletec.Pilot.BimServer.StandIn
{
    public class BimServerStandIn
    {
        private string _url;
        private string _login;
        private string _password;
        private int _threadsCount = 1;
        private int _collisionDetectorThreadsCount = 1;
        private string _solidCheckMode = "default";

        /// <summary>
        /// Serves one client at a time: reads a length-prefixed JSON command, writes back the
        /// answer as a length-prefixed string. The next listener opens before a served pipe
        /// closes, so a client that comes meanwhile is not refused.
        /// </summary>
        public async Task ServeAsync(CancellationToken token)
        {
            var listener = NewPipe();
            try
            {
                while (true)
                {
                    await listener.WaitForConnectionAsync(token);
                    using var pipe = listener;
                    listener = NewPipe();
                    var command = JsonSerializer.Deserialize<PipeCommand>(new BinaryReader(pipe).ReadString());
                    new BinaryWriter(pipe).Write(Answer(command));
                }
            }
            finally
            {
                listener.Dispose();
            }
        }

        private static NamedPipeServerStream NewPipe() =>
            new NamedPipeServerStream(PipeName.PIPE_BIM_ADMIN_NAME, PipeDirection.InOut, 2);

        private string Answer(PipeCommand command)
        {
            command.Args.TryGetValue("count", out var count);
            switch (command.CommandName)
            {
                case PipeCommandNames.VERSION_COMMAND:
                case PipeCommandNames.SHORT_VERSION_COMMAND:
                    return "Pilot-BIM-Server stand-in " + typeof(BimServerStandIn).Assembly.GetName().Version;
                case PipeCommandNames.STATUS_COMMAND:
                case PipeCommandNames.SHORT_STATUS_COMMAND:
                    return "Pilot-BIM-Server is running\n" +
                           "Connection: " + (_url == null ? "not set" : _url + " as " + _login) + "\n" +
                           "Threads: " + _threadsCount + "\n" +
                           "Collision detector threads: " + _collisionDetectorThreadsCount + "\n" +
                           "Solid check mode: " + _solidCheckMode;
                case PipeCommandNames.CONNECT_COMMAND:
                case PipeCommandNames.SHORT_CONNECT_COMMAND:
                    return Connect(command);
                case PipeCommandNames.THREADS_COUNT_COMMAND:
                case PipeCommandNames.SHORT_THREADS_COUNT_COMMAND:
                    return SetCount("Threads", count, ref _threadsCount);
                case PipeCommandNames.COLLISION_DETECTOR_THREADS_COUNT_COMMAND:
                case PipeCommandNames.SHORT_COLLISION_DETECTOR_THREADS_COUNT_COMMAND:
                    return SetCount("Collision detector threads", count, ref _collisionDetectorThreadsCount);
                case PipeCommandNames.SOLID_CHECK_COMMAND:
                case PipeCommandNames.SHORT_SOLID_CHECK_COMMAND:
                    if (command.Args.TryGetValue("mode", out var mode))
                    {
                        _solidCheckMode = mode;
                        return "Solid check mode set to " + mode;
                    }
                    return "Solid check mode: " + _solidCheckMode;
                default:
                    return "Unknown command: " + command.CommandName;
            }
        }

        private string Connect(PipeCommand command)
        {
            if (command.Args.TryGetValue("url", out var url))
            {
                _url = url;
                _login = command.Args.GetValueOrDefault("login");
                _password = command.Args.GetValueOrDefault("password");
                return "Connection set to " + _url + " as " + _login;
            }
            if (_url == null)
                return "No connection is set: give a database url, login and password";
            return "Reconnecting to " + _url + " as " + _login;
        }

        private static string SetCount(string name, string count, ref int value)
        {
            if (count == null)
                return name + ": " + value;
            if (!int.TryParse(count, out var newValue) || newValue <= 0)
                return name + " not changed: '" + count + "' is not a positive whole number";
            value = newValue;
            return name + " set to " + value;
        }
    }
}
