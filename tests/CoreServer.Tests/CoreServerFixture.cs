/*
 * Starts the CoreServer once for a test collection and stops it in Dispose. The constructor
 * creates an empty store folder and runs the initialiser against it. Only after the initialiser
 * exits does it call Program.Start. DeviceManager and BaseService each build a new WCF client on
 * the shared binding, aimed at Program's default addresses, so tests reach the running server over
 * HTTP.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using RennoNor.MitaLix.CoreServerWeb.BaseService;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using Xunit;

namespace CoreServer.Tests
{
    /// <summary>
    /// The CoreServer stand-in started on a store in a temporary folder that the initialiser has set up
    /// (INIT: the admin account, the default profiles, the seed templates), and the site's own clients pointed at it.
    /// </summary>
    public class CoreServerFixture : IDisposable
    {
        public CoreServerFixture()
        {
            // A new GUID per fixture gives every run its own empty store.
            string store = Path.Combine(Path.GetTempPath(), "cs-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("MONGO_STORE_PATH", store);
            var init = new ProcessStartInfo("mono", "RennoNor.MitaLix.CoreServerInitialize.exe -a INIT")
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            // The initialiser process must seed the same folder that the server opens next.
            init.EnvironmentVariables["MONGO_STORE_PATH"] = store;
            using (Process process = Process.Start(init))
            {
                // Reading all output before WaitForExit keeps a full redirected pipe from stalling
                // the child.
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
            }
            Program.Start();
        }

        public DeviceManagerClient DeviceManager()
        {
            return new DeviceManagerClient(Binding(), new EndpointAddress(Program.DefaultDeviceManagerAddress));
        }

        public BaseServiceClient BaseService()
        {
            return new BaseServiceClient(Binding(), new EndpointAddress(Program.DefaultBaseServiceAddress));
        }

        public void Dispose()
        {
            Program.Stop();
        }

        private static BasicHttpBinding Binding()
        {
            // Raising the limit to int.MaxValue stops large replies from being rejected at the
            // default size.
            return new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue };
        }
    }

    [CollectionDefinition("CoreServer")]
    public class CoreServerCollection : ICollectionFixture<CoreServerFixture>
    {
    }
}
