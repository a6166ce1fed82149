/*
 * One property filter: a property name, a value of any type, and an operator of type OperatorType.
 */
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 根据属性进行查询的查询条件
    /// </summary>
    [DataContract]
    [KnownType(typeof(TaskState))]
    public class SearchCondition
    {
        /// <summary>
        /// 查询属性名
        /// </summary>
        [DataMember]
        public string PropertyName
        {
            get;
            set;
        }

        /// <summary>
        /// 查询属性值
        /// </summary>
        [DataMember]
        public object PropertyValue
        {
            // Because the value is typed object, DataContract serialization relies on KnownType;
            // TaskState is the only extra type declared.
            get;
            set;
        }

        /// <summary>
        /// 运算符
        /// </summary>
        [DataMember]
        public OperatorType Operator
        {
            get;
            set;
        }
    }
}
