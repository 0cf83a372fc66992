/*
 * Holds the long and short aliases for the commands the admin tool sends over the pipe. Each value
 * equals an alias that CommandsController registers, and the tool sends whichever alias was typed
 * as the command name. START_CLEAR_QUEUE_ARGS equals the "[clear]" start parameter once its
 * brackets are stripped.
 */
namespace Welletec.Pilot.BimServer.Worker.Pipes
{
    public class PipeCommandNames
    {
        public const string CONNECT_COMMAND = "--connect";
        public const string SHORT_CONNECT_COMMAND = "-c";

        public const string VERSION_COMMAND = "--version";
        public const string SHORT_VERSION_COMMAND = "-v";

        public const string STATUS_COMMAND = "--status";
        public const string SHORT_STATUS_COMMAND = "-s";

        public const string THREADS_COUNT_COMMAND = "--threads";
        public const string SHORT_THREADS_COUNT_COMMAND = "-t";

        public const string COLLISION_DETECTOR_THREADS_COUNT_COMMAND = "--cthreads";
        public const string SHORT_COLLISION_DETECTOR_THREADS_COUNT_COMMAND = "-ct";

        public const string SOLID_CHECK_COMMAND = "--solidcheck";
        public const string SHORT_SOLID_CHECK_COMMAND = "-sc";

        public const string START_CLEAR_QUEUE_ARGS = "clear";
    }
}
