using System.IO;
using System.IO.Pipes;
using System.Text.Json;

namespace Welletec.Pilot.Pipes
{
    /// <summary>
    /// Client end of a local named pipe: each message is a length-prefixed string, the command
    /// going out as JSON and the server's answer coming back as text.
    /// </summary>
    public class PipeClient
    {
        private readonly string _pipeName;
        private NamedPipeClientStream _pipe;

        public PipeClient(string pipeName)
        {
            _pipeName = pipeName;
        }

        /// <summary>
        /// Throws TimeoutException when no server accepts the connection within timeOut
        /// milliseconds.
        /// </summary>
        public void Start(int timeOut)
        {
            _pipe = new NamedPipeClientStream(".", _pipeName, PipeDirection.InOut);
            _pipe.Connect(timeOut);
        }

        public string SendMessage(PipeCommand command)
        {
            new BinaryWriter(_pipe).Write(JsonSerializer.Serialize(command));
            return new BinaryReader(_pipe).ReadString();
        }

        public void Stop()
        {
            _pipe?.Dispose();
            _pipe = null;
        }
    }
}
