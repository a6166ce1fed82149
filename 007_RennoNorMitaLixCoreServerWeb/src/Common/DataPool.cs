namespace RennoNor.MitaLix.CoreServerWeb.Common
{
    using System.Web;
    using System.Web.Security;
    using System.Web.SessionState;
    using RennoNor.MitaLix.CoreServerWeb.BaseService;
    using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

    /// <summary>
    /// DataPool is used to manage the web connect with service.
    /// It is static class,so it can make sure that each webserver have only one module with the service. 
    /// </summary>
    public sealed class DataPool : IRequiresSessionState
    {
        private static readonly BaseServiceClient baseClient;
        private static readonly DeviceManagerClient devClient;

        /// <summary>
        /// A private constructor prevents instances; the clients are reached only through the
        /// static properties.
        /// </summary>
        private DataPool()
        {
        }

        /// <summary>
        /// Runs once per AppDomain, so every request and session shares these two clients until the
        /// application restarts.
        /// </summary>
        static DataPool()
        {
            baseClient = new BaseServiceClient();
            devClient = new DeviceManagerClient();
        }

        /// <summary>
        /// Get Device Service Client
        /// </summary>
        public static DeviceManagerClient DevClient
        {
            get
            {
                return devClient;
            }
        }
        /// <summary>
        /// Get Base Service Client
        /// </summary>
        public static BaseServiceClient BaseClient
        {
            get
            {
                return baseClient;
            }
        }
    }
}
