using System;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 自定义模板表
    /// </summary>
    [DataContract()]
   public class CustomTemplate
    {
        /// <summary>
        /// ID
        /// </summary>   
        [DataMember()]
        public string _id { get; set; }

        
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
        /// 模板版本
        /// </summary>
        [DataMember()]
        public string Version { get; set; }

        /// <summary>
        /// 设备ID
        /// </summary>
        [DataMember()]
        public string SensorId { get; set; }

        /// <summary>
        /// 设备类型
        /// </summary>
        [DataMember()]
        public SensorType SnrType { get; set; }

        /// <summary>
        ///是否公共模板
        /// </summary>
        [DataMember()]
        public bool Common { get; set; }
    }

}
