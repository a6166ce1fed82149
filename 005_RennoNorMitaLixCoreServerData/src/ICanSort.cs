namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 可排序对象
    /// </summary>
    public interface ICanSort
    {
        /// <summary>
        /// 唯一键
        /// </summary>
        string _id { get; set; }
    }
}
