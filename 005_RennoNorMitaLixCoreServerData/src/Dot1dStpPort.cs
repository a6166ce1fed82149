/*
 * Carries a device's spanning-tree port record: the device id, the port number, its STP port state
 * and its MSTP port status as plain integers.
 */
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson;
using MongoDB.Driver;
using RennoNor.MitaLix.Common;
namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 设备STP端口状态
    /// </summary>
    public class Dot1dStpPort
    {
        public string _id { get; set; }

        public string DevId { get; set; }

        public int dot1dStpPort { get; set; }

        public int dot1dStpPortState { get; set; }


        public int swMSTPMstPortStatus { get; set; }
    }
}
