/*
 * Holds a use status and two timestamped transmitted and received samples. It has no data contract
 * attributes, and both times are read back from MongoDB as local time.
 */
using System;
using MongoDB.Bson.Serialization.Attributes;


namespace RennoNor.MitaLix.CoreServerData
{
    public class SIMTrafficTemp
    {

        public int StatSIMUseStatus { get; set; }


        [MongoDB.Bson.Serialization.Attributes.BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime ExecTime1 { get; set; }

        public double Transmitted1 { get; set; }
        public double Received1 { get; set; }

        
        /// <summary>
        /// Second sample, matching the first.
        /// </summary>
        [MongoDB.Bson.Serialization.Attributes.BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime ExecTime2 { get; set; }

        public double Transmitted2 { get; set; }
        public double Received2 { get; set; }
    }
}
