using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 文件（配置文件和固件本地上传的文件）
    /// </summary>

    [DataContract]
    public class FileManage
    {
        /// <summary>
        /// 设备信息Mongo存储Id
        /// </summary>
        [DataMember]
        public string _id { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [MongoDB.Bson.Serialization.Attributes.BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        [DataMember]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 文件用途
        /// </summary>
        [DataMember]
        public FileKind Kind { get; set; }

        /// <summary>
        /// 文件ID
        /// </summary>
        [DataMember]
        public string FileId { get; set; }

        /// <summary>
        /// 文件名
        /// </summary>
        [DataMember]
        public string FileName { get; set; }

        /// <summary>
        /// 长度
        /// </summary>
        [DataMember]
        public long Length { get; set; }

        /// <summary>
        /// MD5
        /// </summary>
        [DataMember]
        public string MD5 { get; set; }

        /// <summary>
        /// 用户组ID
        /// </summary>
        [DataMember]
        public string UsrGrpId { get; set; }

        /// <summary>
        /// 创建者
        /// </summary>
        [DataMember]
        public string Creator { get; set; }

        /// <summary>
        /// 管理设备列表
        /// </summary>
        [DataMember]
        public List<string> DevIds { get; set; }

        /// <summary>
        /// 占用锁
        /// </summary>
        [DataMember]
        public bool Locked { get; set; }

        /// <summary>
        /// 正在使用文件的备份计划
        /// </summary>
        [DataMember]
        public List<string> TaskIds { get; set; }


        /// <summary>
        /// 标志是否为本地上传文件
        /// </summary>
        [DataMember]
        public bool UserUpload { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [DataMember]
        public string Note { get; set; }



    }
    /// <summary>
    /// 文件用途
    /// </summary>
    [DataContract]
    public enum FileKind
    {
        /// <summary>
        /// 设备配置
        /// </summary>
        [EnumMember]
        CFG = 0,
        /// <summary>
        /// 设备固件 
        /// </summary>
        [EnumMember]
        FW = 1
    }
}
