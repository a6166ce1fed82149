using System.Collections.Generic;

using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson.Serialization.Options;
using System.Reflection;
using RennoNor.MitaLix.Common.Tools;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Describes the capabilities of a device model, matched by OID. It is used to decide which
    /// features and tasks apply to a device.
    /// </summary>
    public class DeviceIdentify
    {
        public string _id { get; set; }

        /// <summary>
        /// 设备对象Id
        /// </summary>
        public string OID { get; set; }

        /// <summary>
        /// 设备小类
        /// </summary>
        public string DevL2Class { get; set; }

        /// <summary>
        /// 设备大类
        /// </summary>
        public string DevL1Class { get; set; }

        /// <summary>
        /// 设备机型
        /// </summary>
        public string Module { get; set; }

        /// <summary>
        /// 厂商信息
        /// </summary>
        public string Vendor { get; set; }

        /// <summary>
        /// 支持的数据传感器类型
        /// </summary>
        private List<SensorType> sensors;
        /// <summary>
        /// The getter never returns null. It creates an empty list on first read, even after the
        /// setter has been given null.
        /// </summary>
        public List<SensorType> Sensors
        {
            get
            {
                if (sensors == null)
                {
                    sensors = new List<SensorType>();
                }
                return sensors;
            }
            set { sensors = value; }
        }

        /// <summary>
        /// 设备支持的探测任务类型
        /// </summary>
        private List<TaskKind> tasks;
        /// <summary>
        /// Like Sensors, this lazily replaces null with an empty list, so callers can add items
        /// without checking.
        /// </summary>
        public List<TaskKind> Tasks
        {
            get
            {
                if (tasks == null)
                {
                    tasks = new List<TaskKind>();
                }
                return tasks;
            }
            set { tasks = value; }
        }

        /// <summary>
        /// 是否支持邻居发现
        /// </summary>
        public bool SupportLLDP { get; set; }

        /// <summary>
        /// 是否支持IP的自动发现
        /// </summary>
        public bool SupportDHCP { get; set; }

        /// <summary>
        /// 支持POE功能
        /// </summary>
        public bool SupportPortPOE { get; set; }

        /// <summary>
        /// 是否支持web管理
        /// </summary>
        public bool SupportWeb { get; set; }

        /// <summary>
        /// 是否支持telnet管理
        /// </summary>
        public bool SupportTelnet { get; set; }

        /// <summary>
        /// 支持trap配置
        /// </summary>
        public bool SupportTrap { get; set; }

        /// <summary>
        /// 支持Syslog配置
        /// </summary>
        public bool SupportSyslog { get; set; }

        /// <summary>
        /// 支持堆叠
        /// </summary>
        public bool SupportStack { get; set; }

        /// <summary>
        /// 支持RMON配置
        /// </summary>
        public bool SupportRMON { get; set; }

        /// <summary>
        /// 支持生成树
        /// </summary>
        public bool SupportSpanning { get; set; }

        /// <summary>
        /// 支持Safeguard
        /// </summary>
        public bool SupportSafeguard { get; set; }

        /// <summary>
        /// 端口起始序号
        /// </summary>
        public int PortStartIndex { get; set; }

        /// <summary>
        /// 设备端口个数
        /// </summary>
        public int PortCount { get; set; }

        /// <summary>
        /// 有无线特性
        /// </summary>
        public bool Wireless { get; set; }

        /// <summary>
        /// 支持web设置，例如设备web端口
        /// </summary>
        public bool SupportWebPort { get; set; }

        /// <summary>
        /// 支持telnet设置，例如设备telnet端口
        /// </summary>
        public bool SupportTelnetPort { get; set; }

        /// <summary>
        /// 是否支持集群
        /// </summary>
        public bool SupportCluster { get; set; }

        /// <summary>
        /// 最大管理的AP数目
        /// </summary>
        public int MaxManagedAPCount { get; set; }

        /// <summary>
        /// 是否支持SSH管理
        /// </summary>
        public bool SupportSSH { get; set; }

        /// <summary>
        /// 支持ssh设置，例如设备ssh端口
        /// </summary>
        public bool SupportSSHPort { get; set; }

        /// <summary>
        /// 是否支持聚合链路
        /// </summary>
        public bool SupportLACP { get; set; }

        /// <summary>
        /// 支持无线功能（例如无线管理，无线监控等）
        /// </summary>
        public bool SupportWLan { get; set; }

        /// <summary>
        /// 是否支持面板图
        /// </summary>
        public bool SupportPanel { get; set; }

        /// <summary>
        /// 软件升级是否需要重启设备
        /// true:需要重启 false:不需要重启
        /// </summary>
        public bool RequireFWReboot { get; set; }

        /// <summary>
        /// 配置备份文件扩展名
        /// </summary>
        public string CfgBakExt { get; set; }

        /// <summary>
        /// 是否支持https管理
        /// </summary>
        public bool SupportHttps { get; set; }

        /// <summary>
        /// 支持https端口
        /// </summary>
        public bool SupportHttpsPort { get; set; }

        /// <summary>
        /// 硬件版本
        /// </summary>
        public string HWVersion { get; set; }

        /// <summary>
        /// 是否是V7支持的
        /// </summary>
        public bool Support { get; set; }

        /// <summary>
        /// 支持固件升级功能
        /// </summary>
        public bool SupportFWUpgrade { get; set; }

        /// <summary>
        /// 支持配置备份功能
        /// </summary>
        public bool SupportCfgBackup { get; set; }

        /// <summary>
        /// 支持配置恢复功能
        /// </summary>
        public bool SupportCfgRestore { get; set; }

        /// <summary>
        /// 是否支持时间同步配置
        /// true:支持 false:不支持
        /// </summary>
        public bool SupportSNTP { get; set; }

        /// <summary>
        /// 作为Device默认时使用的Extension，
        /// 匹配到不进一步匹配机型的时候使用
        /// </summary>
        public bool SupportDefaultExt { get; set; }

        /// <summary>
        /// 用户登录使用的连接方式，如web,telnet,console
        /// </summary>
        public List<int> ConModNum { get; set; }

        /// <summary>
        /// 设备面板图名字
        /// </summary>
        public string PanelFile { get; set; }

    }
}
