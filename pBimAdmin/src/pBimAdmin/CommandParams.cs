/*
 * Describes one command. Names are matched against the first argument, Params and Description
 * appear only in the help text, and Function receives the full argument array.
 */
using System.Collections.Generic;

namespace Welletec.Pilot.BimServer.pBimAdmin
{
    class CommandParams
    {
        public List<string> Names = new List<string>();
        public List<string> Params = new List<string>();
        public string Description;
        public delegate void FunctionDelegate(string[] args);
        public FunctionDelegate Function;
    }
}
