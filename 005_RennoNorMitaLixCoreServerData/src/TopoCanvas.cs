using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 拓扑视图实体
    /// </summary>
    [DataContract]
    public class TopoCanvas : CanvasBase
    {
        /// <summary>
        /// 背景图的URL
        /// </summary>
        [DataMember]
        public string BgUrl
        {
            get;
            set;
        }

        /// <summary>
        /// 停靠方式
        /// </summary>
        [DataMember]
        public DockStyle Dock
        {
            get;
            set;
        }

        /// <summary>
        /// 根据中心设备拓扑
        /// </summary>
        [DataMember]
        public bool Auto
        {
            get;
            set;
        }

        /// <summary>
        /// 中心设备ID
        /// </summary>
        [DataMember]
        public string CenterId
        {
            get;
            set;
        }

        /// <summary>
        /// deepth of second task scanner
        /// </summary>
        [DataMember]
        public int Hop
        {
            get;
            set;
        }
    }
}
