/*
 * Holds the state, version and port or address details of one monitored service, keyed by its
 * MonitorType. ToString turns these into one comma-separated line and picks which detail fields to
 * add from Type, so callers only need to fill the properties that matter for that type.
 */
using System.Collections.Generic;

namespace RennoNor.Veldetia.ServiceManagementTool
{
    public class Service
    {
        public MonitorType Type { get; set; }

        public ServiceState State { get; set; }

        /// <summary>
        /// 状态描述,如启动、停止等。2005和IIS服务没有状态描述
        /// </summary>
        public string StatusView { get; set; }

        /// <summary>
        /// 状态更详细描述,如:服务停止
        /// </summary>
        public string StatusDetail { get; set; }

        /// <summary>
        /// 例如v7-r12
        /// </summary>
        public string Version { get; set; }

        public string ListenPort { get; set; }

        public string MongoIP { get; set; }

        public string HttpPort { get; set; }

        public string HttpsPort { get; set; }

        public string ProbeIP { get; set; }

        public string UsedMemory { get; set; }

        /// <summary>
        /// 本机的IP
        /// </summary>
        public List<string> LocalIPs { get; set; }

        public System.DateTime UpdateTime { get; set; }

        public bool NeedUpdate { get; set; }

        public Service()
        { }

        /// <summary>
        /// Only Type is set here; LocalIPs and the string properties stay null until a caller fills
        /// them.
        /// </summary>
        public Service(MonitorType type)
        {
            this.Type = type;
        }

        public string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Every type starts with Type, State and StatusView; string.Format writes a null
            // StatusView as empty text, so an IIS service gives a line like
            // "IIS,State:...,Status:".
            sb.Append(string.Format("{0},State:{1},Status:{2}", this.Type.ToString(), this.State.ToString(), this.StatusView));
            // Each case appends only the fields its type uses, so Core shows MongoIP and both HTTP
            // ports while MongoDB shows ListenPort and UsedMemory instead.
            switch (this.Type)
            {
                case MonitorType.MongoDB:
                    sb.Append(string.Format(",Version:{0},ListenPort:{1},Memory:{2}", this.Version, this.ListenPort, this.UsedMemory));
                    break;
                case MonitorType.Core:
                    sb.Append(string.Format(",Version:{0},MongoIP:{1},HttpPort:{2},HttpsPort:{3}", this.Version, this.MongoIP, this.HttpPort, this.HttpsPort));
                    break;
                case MonitorType.LicenseAgent:
                    sb.Append(string.Format(",Version:{0},MongoIP:{1}", this.Version, this.MongoIP));
                    break;
                case MonitorType.Probe:
                    sb.Append(string.Format(",Version:{0},ProbeIP:{1}", this.Version, this.ProbeIP));
                    break;
                case MonitorType.ProbeFile:
                    sb.Append(string.Format(",Version:{0},ListenPort:{1}", this.Version, this.ListenPort));
                    break;
                case MonitorType.IIS:
                    //暂时无其他信息
                    break;
                // Types with no case of their own get just the leading Type, State and Status
                // part.
                default:
                    break;
            }
            return sb.ToString();
        }
    }
}
