/*
 * Data-contract view of a stored file record, also mapped for MongoDB, carrying its kind, size,
 * MD5, owner group, creator, linked device ids and lock and upload flags.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using MongoDB.Bson.Serialization.Attributes;

namespace RennoNor.MitaLix.CoreServer
{
    [DataContract]
    public class FileManageView
    {
        /// <summary>
        /// Named _id so the MongoDB driver maps it as the document id.
        /// </summary>
        [DataMember]
        public string _id { get; set; }
        /// <summary>
        /// The BSON option hands CreateTime back as local time when it is read from MongoDB.
        /// </summary>
        [DataMember]
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime CreateTime { get; set; }
        [DataMember]
        public CoreServerData.FileKind Kind { get; set; }
        [DataMember]
        public string FileId { get; set; }
        [DataMember]
        public string FileName { get; set; }
        [DataMember]
        public long Length { get; set; }
        [DataMember]
        public string MD5 { get; set; }
        [DataMember]
        public string UsrGrpId { get; set; }
        [DataMember]
        public string Creator { get; set; }
        [DataMember]
        public List<string> DevIds { get; set; }
        [DataMember]
        public bool Locked { get; set; }
        [DataMember]
        public bool UserUpload { get; set; }
        [DataMember]
        public string Note { get; set; }
    }//End Class
}
