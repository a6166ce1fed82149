using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using RennoNor.MitaLix.Common;
using RennoNor.MitaLix.CoreServerData;
using Xunit;

namespace RennoNor.VeldeTia.LicenseAgent.Tests
{
    /// <summary>
    /// The agent started as README starts it, in its own process, on a store in a temporary folder,
    /// with the refusing portal stand-in at the address its config names; the operations are called
    /// through a client channel of the contract.
    /// </summary>
    public class AgentFixture : IDisposable
    {
        private readonly LicensePortal.Portal portal = new LicensePortal.Portal("http://127.0.0.1:8734/");
        private readonly Process agent;

        public AgentFixture()
        {
            string store = Path.Combine(Path.GetTempPath(), "la-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("MONGO_STORE_PATH", store);
            portal.Start();
            var start = new ProcessStartInfo("mono", "RennoNor.VeldeTia.LicenseAgent.exe --console")
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardInput = true
            };
            start.EnvironmentVariables["MONGO_STORE_PATH"] = store;
            agent = Process.Start(start);
            // Points this process's data layer at the loopback store, so that the wait below and
            // the tests can read the key the agent writes.
            DataBaseConfig.SetDataBase(MongoDBOP.RunDB("127.0.0.1"));
            // Polls every 100 ms, at most 600 times (about a minute), until the agent has
            // published its info; if it never does, construction goes on and the first test shows
            // the failure.
            for (int i = 0; i < 600 && DataPairAccess.GetValueOfKey(Constant.LKAgentInfo) == null; i++)
            {
                Thread.Sleep(100);
            }
            // The channel uses BasicHttpBinding to the WebServiceUnit default address; it is
            // created once and shared by every test.
            Factory = new ChannelFactory<ILicenseManager>(new BasicHttpBinding(), WebServiceUnit.DefaultAddress);
            Client = Factory.CreateChannel();
        }

        public ChannelFactory<ILicenseManager> Factory { get; private set; }

        public ILicenseManager Client { get; private set; }

        public void Dispose()
        {
            // Abort drops the channel without waiting on the service; an empty line on standard
            // input then ends the console agent, which is killed if it has not exited within 10
            // seconds.
            Factory.Abort();
            agent.StandardInput.WriteLine();
            if (!agent.WaitForExit(10000))
            {
                agent.Kill();
            }
            portal.Stop();
        }
    }

    public class LicenseAgentTests : IClassFixture<AgentFixture>
    {
        private readonly ILicenseManager client;

        public LicenseAgentTests(AgentFixture fixture)
        {
            client = fixture.Client;
        }

        [Fact]
        public void StartedAgentPublishesItsAddressInTheStore()
        {
            // The agent must store the first IPv4 address of this machine.
            Assert.Equal(MachineInfoHelper.GetV4IP().First(), DataPairAccess.GetValueOfKey(Constant.LKAgentInfo));
        }

        [Fact]
        public void ThePortalRefusesTheLogon()
        {
            // The portal refuses every logon, so the agent returns "0".
            Assert.Equal("0", client.LogonDLMS("user", "wrong"));
        }

        [Fact]
        public void WithoutTheVendorKeyNothingActivates()
        {
            // Without the vendor key every path is refused: an empty serial list gives "3", a
            // non-empty one gives "0", and the register and offline calls give null.
            Assert.Empty(client.GetLicenses(null));
            Assert.Equal("3", client.RegisterOnline(new List<string>(), "user", null));
            Assert.Equal("0", client.RegisterOnline(new List<string> { "SN-1" }, "user", null));
            Assert.Null(client.CreateRegisterInfo(new List<string> { "SN-1" }));
            Assert.Null(client.GetOfflineLicenses("bm90IGEgY29kZQ==", null));
        }

        [Fact]
        public void AMalformedCodeIsRefusedWithAReason()
        {
            string err;
            // Returns false and reports the reason through the out parameter.
            Assert.False(client.ImportActivateInfo("not a code", null, out err, true));
            Assert.False(string.IsNullOrEmpty(err));
        }

        [Fact]
        public void DeactivationWithoutAnActivationFails()
        {
            // With nothing activated, online deactivation returns "4" and offline deactivation
            // returns false.
            Assert.Equal("4", client.DeActivateOnline("user"));
            Assert.False(client.DeActivateOffline());
        }
    }

    /// <summary>
    /// The portal stand-in started in the background as README starts it, with no console input,
    /// on a free loopback port.
    /// </summary>
    public class PortalProcessTests
    {
        [Fact]
        public void PortalWithoutConsoleInputAnswersUntilItIsEnded()
        {
            // Binding port 0 lets the system choose a free port; the listener is stopped before
            // the portal starts so the port is free for it.
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            string url = "http://127.0.0.1:" + ((System.Net.IPEndPoint)listener.LocalEndpoint).Port + "/";
            listener.Stop();
            var start = new ProcessStartInfo("mono", "LicensePortal.exe " + url)
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardInput = true
            };
            using (var portal = Process.Start(start))
            {
                // Closing standard input straight away checks that the portal keeps running
                // without console input.
                portal.StandardInput.Close();
                string answer = null;
                // Up to 100 tries, 100 ms apart; a WebException means the portal is not listening
                // yet, and the loop stops early if the process exits.
                for (int i = 0; i < 100 && answer == null && !portal.HasExited; i++)
                {
                    try
                    {
                        answer = new System.Net.WebClient().UploadString(url, "<request/>");
                    }
                    catch (System.Net.WebException)
                    {
                        Thread.Sleep(100);
                    }
                }

                Assert.Contains("<ESMethod_ReturnStringResult>0</ESMethod_ReturnStringResult>", answer);
                // Sends the kill command's default signal, after which the portal must exit within
                // 10 seconds.
                Process.Start("kill", portal.Id.ToString()).WaitForExit();
                Assert.True(portal.WaitForExit(10000));
            }
        }
    }
}
