/*
 * Part of BakScript: one saved configuration of a device with its name, file name and content,
 * time and status, the TFTP and Telnet settings kept with it, and where the backup task came from.
 */
using System;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson.Serialization.IdGenerators;
using MongoDB.Bson;
using RennoNor.MitaLix.Common;

namespace RennoNor.MitaLix.CoreServerData
{
    public partial class BakScript
    {
        public string devId { get; set; }
        public string name { get; set; }
        //0 : startUp 1 : running
        public int configType { get; set; }
        public string filecontent { get; set; }
        public string fileName { get; set; }
        /// <summary>
        /// With Local kind the MongoDB driver hands the stored time back converted to local time,
        /// not as UTC.
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime time { get; set; }
        public int status { get; set; }
        public int ProtocolType { get; set; }
        public int ProfileMode { get; set; }
        public string TftpServer { get; set; }
        public string TftpPortNum { get; set; }
        /// <summary>
        /// 后三者均为base64加密格式
        /// </summary>
        public string TelnetUserName { get; set; }

        public string TelnetPassword { get; set; }

        public string EnablePassword { get; set; }

        /// <summary>
        /// 5表示主动备份 , 6表示设备发起备份
        /// </summary>
        public int TaskSourceMode { get; set; }

        /// <summary>
        /// 如果是设备发起的备份 , devIP置为源设备ip,提供给前端查询展示
        /// </summary>
        public string TaskSource { get; set; }

        /// <summary>
        /// The backup's file state is kept apart from the task's own int status.
        /// </summary>
        public BakFileStatus bakFileResult { get; set; }
    }

    /// <summary>
    /// The state of a backup's file.
    /// </summary>
    public enum BakFileStatus
    {
    }
}
