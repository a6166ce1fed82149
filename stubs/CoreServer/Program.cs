// Stand-in for the CoreServer (RennoNor.Veldetia.CoreServer.exe), the collector that polls and
// commands network devices and serves the web site over WCF; only fragments of it are in 004.
// This console program hosts the two contracts the site calls, IDeviceManager and IBaseService,
// over basic HTTP on 127.0.0.1. Each operation reads or writes the stored data through
// CoreServerData (and AbstractDevices where the purpose lives there); entities become the site's
// proxy types by a DataContract round trip (Contract.To). Operations that would command a device or
// a probe record the request and report that no device answered. It starts 004's background parts
// and runs the collector's merges of the stored readings (Merges.cs).
using System;
using System.Configuration;
using System.ServiceModel;
using System.Threading;
using RennoNor.MitaLix.AbstractDevices;
using RennoNor.MitaLix.Common;
using RennoNor.MitaLix.CoreServer;
using RennoNor.MitaLix.CoreServerData;
using RennoNor.MitaLix.CoreServerWeb.BaseService;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace CoreServer
{
    public static class Program
    {
        public const string DefaultDeviceManagerAddress = "http://127.0.0.1:8735/CoreServer/DeviceManager";
        public const string DefaultBaseServiceAddress = "http://127.0.0.1:8735/CoreServer/BaseService";

        private static ServiceHost deviceManagerHost;
        private static ServiceHost baseServiceHost;

        /// <summary>
        /// Runs until Enter is pressed; with no console input, until the process is ended.
        /// </summary>
        public static void Main(string[] args)
        {
            Start();
            Console.WriteLine("CoreServer stand-in is serving. Press Enter to stop.");
            if (Console.In.ReadLine() == null)
            {
                Thread.Sleep(Timeout.Infinite);
            }
            Stop();
        }

        /// <summary>
        /// Binds the data layer to the store at the "MongoIP" setting, starts the background parts and the merges and opens both services.
        /// </summary>
        public static void Start()
        {
            string ip = ConfigurationManager.AppSettings["MongoIP"];
            DataBaseConfig.SetDataBase(MongoDBOP.RunDB(string.IsNullOrEmpty(ip) ? "127.0.0.1" : ip));
            StatusMappingManage.InitStatusMappingManage();
            PathMappingManage.InitPathMappingManage();
            DataMonitorThread.Start();
            Merges.Start();
            DeviceManagerService.StartReportSchedule();
            deviceManagerHost = Open(typeof(DeviceManagerService), typeof(IDeviceManager), "DeviceManagerAddress", DefaultDeviceManagerAddress);
            baseServiceHost = Open(typeof(BaseService), typeof(IBaseService), "BaseServiceAddress", DefaultBaseServiceAddress);
            Diagnose.Singleton.WriteMsg("CoreServer stand-in started", DiagnoseGrade.Info, true);
        }

        public static void Stop()
        {
            deviceManagerHost.Close();
            baseServiceHost.Close();
            DataMonitorThread.Stop();
        }

        private static ServiceHost Open(Type service, Type contract, string setting, string defaultAddress)
        {
            string address = ConfigurationManager.AppSettings[setting];
            var host = new ServiceHost(service, new Uri(string.IsNullOrEmpty(address) ? defaultAddress : address));
            var binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue, MaxBufferSize = int.MaxValue, HostNameComparisonMode = HostNameComparisonMode.Exact };
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            host.AddServiceEndpoint(contract, binding, string.Empty);
            host.Open();
            return host;
        }
    }
}
