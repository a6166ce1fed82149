using System;
using System.ServiceProcess;
using System.Threading;

namespace RennoNor.VeldeTia.LicenseAgent
{
    /// <summary>
    /// Starts the agent as the service DView7LicenseAgentServer (mono-service runs it), or with
    /// --console in the foreground until Enter is pressed.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            if (Array.Exists(args, a => a == "--console"))
            {
                var service = new LicenseAgentServer();
                service.Start();
                Console.WriteLine("Press Enter to stop.");
                Console.ReadLine();
                service.Stop();
                return;
            }
            ServiceBase.Run(new LicenseAgentServer());
        }
    }

    public class LicenseAgentServer : ServiceBase
    {
        public LicenseAgentServer()
        {
            ServiceName = "DView7LicenseAgentServer";
        }

        /// <summary>
        /// AgentService.Run waits until the database exists, so it runs on its own thread.
        /// </summary>
        public void Start()
        {
            new Thread(AgentService.Singleton.Run) { IsBackground = true, Name = "AgentService" }.Start();
        }

        protected override void OnStart(string[] args)
        {
            Start();
        }

        protected override void OnStop()
        {
            AgentService.Singleton.Stop();
        }
    }
}
