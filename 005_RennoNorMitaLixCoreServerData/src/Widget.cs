/*
 * Serializable dashboard widget record implementing ICanSort. It links a DashId to a device, a
 * sensor instance and a sensor variable with its value, and keeps a local-time creation date and
 * integer X/Y positions.
 */
using System;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using MongoDB.Bson.Serialization.Attributes;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 模板中的传感器控件
    /// </summary>
    [DataContract]
    public class Widget : ICanSort
    {
        [DataMember]
        public string _id { get; set; }
        [DataMember]
        public string DashId { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public WidgetDataType DataKind { get; set; }
        [DataMember]
        public string DevId { get; set; }
        [DataMember]
        public string SensorId { get; set; }
        [DataMember]
        public string SensorInstanceName { get; set; }
        [DataMember]
        public string CstKind { get; set; }
        [DataMember]
        public string SensorVariableName { get; set; }         
        [DataMember]
        public string SensorVariableValue { get; set; }
        /// <summary>
        /// Read back as local time, like the other dated records here.
        /// </summary>
        [DataMember]
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime CreateDate { get; set; }
        /// <summary>
        /// PositionX and PositionY are plain integers with no range enforced here.
        /// </summary>
        [DataMember]
        public int PositionX { get; set; }
        [DataMember]
        public int PositionY { get; set; }

    }
}
