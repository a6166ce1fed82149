using System.Collections.Generic;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 二级任务
    /// </summary>
    public class SecondTask
    {
        /// <summary>
        /// 唯一键
        /// </summary>
        public string _id { get; set; }
        /// <summary>
        /// 主任务ID
        /// </summary>
        public string TskId { get; set; }
        /// <summary>
        /// 用户组ID
        /// </summary>
        public string UsrGrpId { get; set; }
        /// <summary>
        /// 在哪些设备执行
        /// </summary>
        public List<string> DevIds { get; set; }
        /// <summary>
        /// 任务创建人
        /// </summary>
        public string Creator { get; set; }
        /// <summary>
        /// 任务描述
        /// </summary>
        public string TaskDesp { get; set; }
        /// <summary>
        /// 延迟时间
        /// </summary>
        public int CreateLater { get; set; }
        /// <summary>
        /// 任务参数
        /// </summary>
        public string Para { get; set; }
        /// <summary>
        /// 二级任务的Kind
        /// </summary>
        public TaskKind Kind { get; set; }
    }
}
