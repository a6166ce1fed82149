/*
 * Data contracts for one generated report and the devices it covers, serialised both by
 * DataContractSerializer and by the MongoDB driver. ReportResultInfo holds the report's identity,
 * time window, display flags and state. It nests a list of ReportDevice entries, each with its own
 * port numbers. Beyond property storage there is no behaviour here.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using System;
using MongoDB.Bson.Serialization.Attributes;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class ReportResultInfo
    {
        [DataMember]
        public string _id { get; set; }
        [DataMember]
        public string ReportId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string GeneratorName { get; set; }

        [DataMember]
        public DataTimeSpan TimeSpan { get; set; }

        [DataMember]
        public MergeType MergeType { get; set; }

        /// <summary>
        /// Nullable, so either bound may be absent. When a value is present, it is stored as UTC
        /// and read back as local time.
        /// </summary>
        [DataMember]
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime? StartTime { get; set; }

        [DataMember]
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime? EndTime { get; set; }

        /// <summary>
        /// Unlike StartTime and EndTime, this is not nullable, so an unset CreateTime is
        /// DateTime.MinValue.
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        [DataMember]
        public DateTime CreateTime { get; set; }

        [DataMember]
        public bool DisplayModelTable { get; set; }

        [DataMember]
        public bool DisplayModelChart { get; set; }

        [DataMember]
        public bool IsDelete { get; set; }

        [DataMember]
        public ReportKind Kind { get; set; }

        [DataMember]
        public string UsrGrpId { get; set; }

        //报表中的设备列表(显示名称)
        [DataMember]
        [Obsolete]
        public List<string> DevList { get; set; }

        //报表中的设备-端口列表
        [Obsolete]
        [DataMember]
        public Dictionary<string, List<uint>> DevPortList { get; set; }

        [DataMember]
        public List<ReportDevice> ReportDevices { get; set; }

        [DataMember]
        public ReportState State { get; set; }
    }


    [DataContract]
    public class ReportDevice
    {
        [DataMember]
        public string _id { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string IP { get; set; }
        [DataMember]
        public string MAC { get; set; }
        /// <summary>
        /// Port numbers are unsigned, like the uint values in DevPortList.
        /// </summary>
        [DataMember]
        public List<uint> Ports { get; set; }
    }
}
