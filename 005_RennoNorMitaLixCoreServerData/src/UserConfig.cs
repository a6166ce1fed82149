/*
 * Per-user settings document: it links a UserId to a default user group, event alert settings for
 * the topology and dashboard views, and the caption type used on the topology view.
 */
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 用户配置信息
    /// </summary>
    [DataContract]
    public class UserConfig
    {
        /// <summary>
        /// 用户配置唯一标识
        /// </summary>
        [DataMember]
        public string _id
        {
            get;
            set;
        }

        /// <summary>
        /// 用户ID
        /// </summary>
        [DataMember]
        public string UserId
        {
            get;
            set;
        }

        /// <summary>
        /// 用户默认用户组
        /// </summary>
        [DataMember]
        public string DefaultUserGroup
        {
            get;
            set;
        }

        /// <summary>
        /// 拓扑视图事件预警配置
        /// </summary>
        [DataMember]
        public ViewEvent TopoEvent
        {
            // The topology and dashboard alert settings share the ViewEvent type but are held in
            // two separate properties, so they can be set independently.
            get;
            set;
        }

        /// <summary>
        /// 仪表盘视图事件预警配置
        /// </summary>
        [DataMember]
        public ViewEvent PanelEvent
        {
            get;
            set;
        }

        /// <summary>
        /// 拓扑视图标识配置
        /// </summary>
        [DataMember]
        public CaptionType TopoCaption
        {
            get;
            set;
        }
    }
}
