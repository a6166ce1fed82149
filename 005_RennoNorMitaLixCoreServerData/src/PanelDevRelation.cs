namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Relation tying a device to a panel within one user group.
    /// </summary>
    public class PanelDevRelation
    {
        #region 属性
        /// <summary>
        /// 关系ID
        /// </summary>
        public string _id { get; set; }
        /// <summary>
        /// 更改为AP面板ID
        /// </summary>
        public string PanelId { get; set; }
        /// <summary>
        /// 用户组ID
        /// </summary>
        public string UsrGrpId { get; set; }
        /// <summary>
        /// 设备ID
        /// </summary>
        public string DevId { get; set; }
        #endregion
    }
}
