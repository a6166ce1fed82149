using System.Runtime.Serialization;


namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 关联信息表
    /// </summary>
    [DataContract()]
    public class ModuleTemplateRelation
    {
        /// <summary>
        /// ID
        /// </summary>
        [DataMember()]
        public string _id { get; set; }

        /// <summary>
        /// 设备ID
        /// </summary>
        [DataMember()]
        public string DevOID { get; set; }

        /// <summary>
        /// 模板ID
        /// </summary>
        [DataMember()]
        public string TemplateId { get; set; }
    }
}
