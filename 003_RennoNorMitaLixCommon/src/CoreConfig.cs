using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace RennoNor.MitaLix.Common
{
    public enum MongoMode
    {
        /// <summary>The address that the caller passes.</summary>
        Local,
        /// <summary>One server from MongoIPs.</summary>
        SingleIp,
        /// <summary>A replica set of the hosts in MongoIPs.</summary>
        SomeIp
    }

    /// <summary>
    /// How the data layer reaches its database.
    /// </summary>
    public class MongoConfig
    {
        public MongoConfig()
        {
            MongoMode = MongoMode.Local;
            MongoIPs = new List<string>();
            MaxConnectionPoolSize = 100;
            MinConnectionPoolSize = 0;
        }

        public MongoMode MongoMode { get; set; }

        /// <summary>Hosts as host:port.</summary>
        public List<string> MongoIPs { get; set; }

        public int MaxConnectionPoolSize { get; set; }

        public int MinConnectionPoolSize { get; set; }
    }

    /// <summary>
    /// The process's settings, read from its app config by Init; the defaults hold until then.
    /// </summary>
    public class CoreConfig
    {
        private static readonly CoreConfig singleton = new CoreConfig();

        public static CoreConfig Singleton
        {
            get { return singleton; }
        }

        private CoreConfig()
        {
            MongoDBConfig = new MongoConfig();
        }

        /// <summary>Whether event repeat counting is logged.</summary>
        public bool NeedEvtLog { get; set; }

        public MongoConfig MongoDBConfig { get; set; }

        /// <summary>
        /// Reads NeedEvtLog, MongoMode, MongoIPs (comma separated), MaxConnectionPoolSize and
        /// MinConnectionPoolSize from appSettings; a missing or bad value keeps the default.
        /// </summary>
        public void Init()
        {
            var settings = ConfigurationManager.AppSettings;
            bool needEvtLog;
            if (bool.TryParse(settings["NeedEvtLog"], out needEvtLog))
            {
                NeedEvtLog = needEvtLog;
            }
            var config = new MongoConfig();
            MongoMode mode;
            if (Enum.TryParse(settings["MongoMode"], true, out mode))
            {
                config.MongoMode = mode;
            }
            if (!string.IsNullOrEmpty(settings["MongoIPs"]))
            {
                config.MongoIPs = settings["MongoIPs"].Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(ip => ip.Trim()).ToList();
            }
            int size;
            if (int.TryParse(settings["MaxConnectionPoolSize"], out size))
            {
                config.MaxConnectionPoolSize = size;
            }
            if (int.TryParse(settings["MinConnectionPoolSize"], out size))
            {
                config.MinConnectionPoolSize = size;
            }
            MongoDBConfig = config;
        }
    }
}
