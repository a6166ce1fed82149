/*
 * Pairs a Key with a Value text and a Para whose type is fixed only at run time; member access on
 * Para goes through dynamic binding.
 */
using MongoDB.Bson.Serialization.Attributes;

namespace RennoNor.MitaLix.CoreServerData
{
    public class DataPair
    {
        /// <summary>
        /// DataPair ID
        /// </summary>
        public string _id { get; set; }
        /// <summary>
        /// 键值
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// 描述信息
        /// </summary>
        public string Value { get; set; }
        /// <summary>
        /// 参数
        /// </summary>
        public dynamic Para { get; set; }
    }
}
