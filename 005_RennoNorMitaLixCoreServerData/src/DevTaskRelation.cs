/*
 * Holds one link between a device and a task: the device id, a task id, the id of related data,
 * and a free-form parameter. The meaning of that parameter depends on the task, for example a
 * configuration file path, a firmware package name or a style id.
 */
using MongoDB.Driver.Builders;
using MongoDB.Driver;
using MongoDB.Driver.Linq;

using System.Runtime.Serialization;
using MongoDB.Bson.Serialization.Attributes;

using System.Xml.Serialization;
using System.Xml.Schema;
using MongoDB.Bson;

using RennoNor.MitaLix.Common;
using System.ServiceProcess;

namespace RennoNor.MitaLix.CoreServerData
{
	/// <summary>
	/// 关联信息
	/// </summary>
    [DataContract]
    public class DevTaskRelation
    {
        [DataMember]
        public string _id { get; set; }

        /// <summary>
        /// 设备id
        /// </summary>
        [DataMember]
        public string DeviceID { get; set; }

        /// <summary>
        /// 任务类型
        /// </summary>
        [DataMember]
        public string TaskID { get; set; }

        /// <summary>
        /// 关联数据id
        /// </summary>
        [DataMember]
        public string Reference { get; set; }

        /// <summary>
        /// 参数，比如配置文件路径，当升级设备windows系统时，就是固件的包名，整屏展示时就是样式id
        /// </summary>
        [DataMember]
        public string Para { get; set; }
    }
}
