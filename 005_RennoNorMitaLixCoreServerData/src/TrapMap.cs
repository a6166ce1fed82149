using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Trap definition mapping a trap OID to its type, description and binding variables; Hidden
    /// entries are left out of the trap list but still take part in alarm handling.
    /// </summary>
    [DataContract]
    public class TrapMap
    {
        //_id 等于trapMapToMapTrapOid.txt定义的 key_包含oid 和bending变量
        [DataMember]
        public string _id { get; set; }
        //trap OID 值
        [DataMember]
        public string TrapOID { get; set; }
        //oid 代表的trap类型
        [DataMember]
        public TrapOIDType TrapOIDType { get; set; }
        //oid 代表的trap 描述
        [DataMember]
        public string TrapOIDDesc { get; set; }
        //oid 包含的bending隐射
        [DataMember]
        public Dictionary<string, string> BindingVariableValueDic { get; set; }
        //标识是否是标准Trap,如果是标准trap，eventide 和 eventdesc字段无效。
        [DataMember]
        public bool IsDefault { get; set; }
        //hidden 属性，如果是hidden类型，会在trap列表中隐藏，但是告警处理的时候会生效
        [DataMember]
        public bool Hidden { get; set; }
    }
}
