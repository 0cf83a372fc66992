/*
 * CommandSender opens its pipe client under this name for every command it sends.
 */
namespace Welletec.Pilot.BimServer.Worker.Pipes
{
    public class PipeName
    {
        public const string PIPE_BIM_ADMIN_NAME = "bim_admin";
    }
}
