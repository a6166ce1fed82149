using System;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 模板表
    /// </summary>
    [DataContract()]
    public class Template
    {
        /// <summary>
        /// ID
        /// </summary>   
        [DataMember()]
        public string _id { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [DataMember()]
        public string Name { get; set; }

        /// <summary>
        /// 内容
        /// </summary>
        [DataMember()]
        public string Content { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        [DataMember()]
        public TemplateCategory Category { get; set; }

        /// <summary>
        /// 标签
        /// </summary>
        [DataMember()]
        public string Label { get; set; }

        /// <summary>
        /// 模板版本
        /// </summary>
        [DataMember()]
        public string Version { get; set; }

        /// <summary>
        /// 模板
        /// </summary>
        [DataMember()]
        public bool Common { get; set; }
    }
}
