/*
 * Extends DeviceBase with flags for forbidden automatic management, managed state and identified
 * state, plus a run status and an IP string. RunStatus reads a backing field that starts as
 * DeviceRunStatus.Unknown. A newly constructed device therefore reports Unknown until a status is
 * assigned.
 */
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
	///设备基本信息
	/// </summary>
	[DataContract]
	public class PermDevice : DeviceBase
	{
		/// <summary>
		/// 禁止自动管理
		/// </summary>		
		[DataMember]
		public bool ForbidAutoMng { get; set; }

		[DataMember]
		public bool Managed { get; set; }

		[DataMember]
        public bool Identified { get; set; }

        private DeviceRunStatus _RunStatus = DeviceRunStatus.Unknown;

        [DataMember]
        public DeviceRunStatus RunStatus
        {
            get { return _RunStatus; }
            set { _RunStatus = value; }
        }

        /// <summary>
        /// 这类设备的IP
        /// </summary>
        [DataMember]
        public string uip { get; set; }
	}
}
