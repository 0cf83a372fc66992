namespace Welletec.Pilot.BimServer.Worker.Pipes
{
    /// <summary>
    /// Pipe name shared by server and admin tool.
    /// </summary>
    public class PipeName
    {
        /// <summary>
        /// CommandSender uses this same literal; changing one without the other breaks the
        /// connection.
        /// </summary>
        public const string PIPE_BIM_ADMIN_NAME = "bim_admin";
    }
}
