using System.Runtime.Serialization;
using Microsoft.CSharp;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 标识最后停靠在界面哪个位置
    /// </summary>
   [DataContract]
    public enum DockStyle
    {
        /// <summary>
        /// 左侧树
        /// </summary>
        [EnumMember]
        Tree,
       /// <summary>
        /// 开始菜单
        /// </summary>
        [EnumMember]
        Start
    }
}
