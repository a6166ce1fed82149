namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Not a data contract; Hour is 0 and is the default.
    /// </summary>
    public enum StatStep
    {
        /// <summary>
        /// 小时
        /// </summary>
        Hour,
        /// <summary>
        /// 天
        /// </summary>
        Day,
        /// <summary>
        /// 周
        /// </summary>
        Week,
        /// <summary>
        /// 月
        /// </summary>
        Month
    }
}
