/*
 * Describes one rule for recognising a device: the OID to match, plus the vendor, module, model,
 * scope class and hardware version to assign. It also holds a switch flag, a port range and the
 * sensor types of interest. The port range and the sensor list have private backing fields, so
 * unset values still come out usable.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using MongoDB.Bson.Serialization.Attributes;

using System.Xml.Serialization;
using System.Xml.Schema;
using MongoDB.Bson;

using MongoDB.Driver.Builders;

using RennoNor.MitaLix.Common;
using System.ServiceProcess;

namespace RennoNor.MitaLix.CoreServerData
{
	/// <summary>
	///自定义设备识别条件
	/// </summary>
	[DataContract]
    public class CustomDeviceIndentify
    {
        /// <summary>
        /// With the constructor run, an object whose port properties are never set describes ports
        /// 1 through 64. DataContractSerializer skips constructors and field initialisers, so these
        /// defaults do not apply to objects it creates.
        /// </summary>
        private int portIndex = 1;
        private int portCount = 64;

        [DataMember]
        public string _id { get; set; }

        /// <summary>
        /// SysObjectID/OID
        /// </summary>
        [DataMember]
        public string OID { get; set; }

        /// <summary>
        /// 模块
        /// </summary>
        [DataMember]
        public string Module { get; set; }

        /// <summary>
        /// 厂商
        /// </summary>
        [DataMember]
        public string Vendor { get; set; }

        /// <summary>
        /// 设备型号
        /// </summary>
        [DataMember]
        public string DeviceType { get; set; }

        /// <summary>
        /// 作用域
        /// </summary>
        [DataMember]
        public string DevL1Class { get; set; }

        /// <summary>
        /// 硬件版本
        /// </summary>
        [DataMember]
        public string HWVersion { get; set; }

        /// <summary>
        /// 是否为交换机（以前的设备类型：交换机1，STP2，服务器3，路由器5，其他0，服务器某方面故障4）
        /// </summary>
        [DataMember]
        public bool isSwitch { get; set; }

        /// <summary>
        /// 端口开始号
        /// </summary>
        [DataMember]
        public int PortStartIndex { get { return this.portIndex; } set { this.portIndex = value; } }

        /// <summary>
        /// 端口个数
        /// </summary>
        [DataMember]
        public int PortCount { get { return this.portCount; } set { this.portCount = value; } }

        /// <summary>
        /// Sensors builds an empty list the first time it is read while this field is null. Reads
        /// therefore never return null: after Sensors = null, the next read replaces it with a new
        /// empty list.
        /// </summary>
        private List<SensorType> sensors;

        /// <summary>
        /// 关心做的Sensors
        /// </summary>
        [DataMember]
        public List<SensorType> Sensors { get { if (this.sensors == null) { this.sensors = new List<SensorType>(); } return this.sensors; } set { this.sensors = value; } }
    }
}
