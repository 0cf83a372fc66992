using System.Collections.Generic;

namespace Welletec.Pilot.Pipes
{
    /// <summary>
    /// A command sent over the pipe: its name as typed and its named arguments.
    /// </summary>
    public class PipeCommand
    {
        public string CommandName { get; set; }
        public Dictionary<string, string> Args { get; set; } = new Dictionary<string, string>();
    }
}
