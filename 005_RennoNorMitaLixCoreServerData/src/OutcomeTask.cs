using MongoDB.Driver;
using System;
using System.Linq.Expressions;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 轮寻任务
    /// </summary>
    public class OutcomeTask
    {
        /// <summary>
        /// id
        /// </summary>
        public string _id { get; set; }
        /// <summary>
        /// 设备数量
        /// </summary>
        public int DevCount { get; set; }
        /// <summary>
        /// 计划时间
        /// </summary>
        public DateTime SchTime { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime OutcomeTime { get; set; }
        /// <summary>
        /// 是否周期
        /// </summary>
        public bool Repeate { get; set; }
        /// <summary>
        /// 任务类型
        /// </summary>
        public TaskKind Kind { get; set; }
        /// <summary>
        /// 校验结果时间
        /// </summary>
        public DateTime CheckResultTime { get; set; }
        /// <summary>
        /// 轮寻时长
        /// </summary>
        public int ActiveSpan { get; set; }
        /// <summary>
        /// 结果等待时间
        /// </summary>
        public int ResultWaitMinitutes { get; set; }
        /// <summary>
        /// 是否立即生成
        /// </summary>
        public bool Imme { get; set; }

    }
}
