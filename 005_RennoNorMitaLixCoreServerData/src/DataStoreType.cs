using System;
using Microsoft.CSharp;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 数据的存储方式
    /// </summary>
    public enum DataStoreType
    {
        /// <summary>
        /// 直接存储收集的数据
        /// </summary>
        Real = 0,
        /// <summary>
        /// 半小时合并的数据
        /// </summary>
        Half = 1,
        /// <summary>
        /// 2小时合并的数据
        /// </summary>
        TwoH = 2,
        /// <summary>
        /// 天合并的数据
        /// </summary>
        Day = 3
    }


}
