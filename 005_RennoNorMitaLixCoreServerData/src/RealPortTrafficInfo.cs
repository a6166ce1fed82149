/*
 * Defines the port traffic sample types. RealPortTraffic holds a timed reading with ifIndex,
 * ifInOctets, ifOutOctets and an IsEffective flag, and RealPortTrafficInfo adds PortName to it.
 */
using MongoDB.Bson.Serialization.Attributes;
using System;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Lets DataContract serialization accept a RealPortTrafficInfo wherever a RealPortTraffic is
    /// declared, such as in the DeviceMonitor.RealPortTraffic list.
    /// </summary>
    [KnownType(typeof(RealPortTrafficInfo))]
    [DataContract]
    public class RealPortTraffic
    {
        #region 公共属性
        [DataMember]
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime ExecTime { get; set; }

        [DataMember]
        public bool IsEffective { get; set; }

        [DataMember]
        public int ifIndex { get; set; }

        [DataMember]
        public double ifInOctets { get; set; }

        [DataMember]
        public double ifOutOctets { get; set; }
        #endregion
    }

    [DataContract]
    public class RealPortTrafficInfo:RealPortTraffic
    {
        #region 公共属性
        [DataMember]
        public string PortName { get; set; }
        #endregion
    }
}
