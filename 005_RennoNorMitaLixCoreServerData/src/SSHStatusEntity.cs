/*
 * Carries an SSH port and whether SSH is on, both nullable so either can be left unset, marked for
 * data-contract serialization.
 */
using System.Runtime.Serialization;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// SSH状态信息实体类
    /// </summary>
    [DataContract]
    public class SSHStatusEntity
    {
        /// <summary>
        /// SSH端口状态，1(true)代表开启，2(false)代表关闭
        /// </summary>
        [DataMember]
        public bool? SSHStatus
        {
            set;
            get;
        }

        /// <summary>
        /// SSH端口
        /// </summary>
        [DataMember]
        public int? Port
        {
            set;
            get;
        }

    }
}
