using System;
using System.IO;
using System.ServiceModel;
using RennoNor.MitaLix.CoreServerWeb.BaseService;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using Xunit;

namespace CoreServer.Tests
{
    /// <summary>
    /// The CoreServer stand-in started on a store in a temporary folder that holds the admin account,
    /// and the site's own clients pointed at it.
    /// </summary>
    public class CoreServerFixture : IDisposable
    {
        public CoreServerFixture()
        {
            Environment.SetEnvironmentVariable("MONGO_STORE_PATH", Path.Combine(Path.GetTempPath(), "cs-tests-" + Guid.NewGuid().ToString("N")));
            Program.Start();
            RennoNor.MitaLix.CoreServerData.Helper.CreateAdmin();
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
            return new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue };
        }
    }

    [CollectionDefinition("CoreServer")]
    public class CoreServerCollection : ICollectionFixture<CoreServerFixture>
    {
    }
}
