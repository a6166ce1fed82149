/*
 * Holds one probe's session: its ids, serial number, IP and MAC, the times of its last connection
 * and alive mark, and two BaseDataInfo lists named as send and receive queues.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using RennoNor.MitaLix.Common;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    public class ProbeSession
    {
        #region 新字段

        public string _id { get; set; }
        public string probeId { get; set; }
        public string ProbeSN { get; set; }
        public string ProbeIP { get; set; }
        public string ProbeMAC { get; set; }

        /// <summary>
        /// The Mongo serializer returns both timestamps as local time, not UTC.
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime LastConnTime { get; set; }

        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime AliveMarkTime { get; set; }
        public List<BaseDataInfo> SendInfoQueue { get; set; }
        public List<BaseDataInfo> ReceiveInfoQueue { get; set; }

        #endregion
    }
}
