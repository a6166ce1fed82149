using System;
using System.Collections.Generic;

using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson.Serialization.Options;
using RennoNor.MitaLix.Common.Tools;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 链路的信息
    /// </summary>
    public class NetLinkInfo
    {
        /// <summary>
        /// Source and Object hold device ids. SourcePort and ObjectPort are the port numbers on
        /// each of those devices.
        /// </summary>
        public string _id { get; set; }

        /// <summary>
        /// 源端Device Id
        /// </summary>
        public string Source { get; set; }

        /// <summary>
        /// 目标端Device Id
        /// </summary>
        public string Object { get; set; }

        /// <summary>
        /// 源端端口号
        /// </summary>
        public int SourcePort { get; set; }

        /// <summary>
        /// 目标端端口号
        /// </summary>
        public int ObjectPort { get; set; }

        /// <summary>
        /// 是否是聚合链路
        /// </summary>
        public bool Lacp { get; set; }
        /// <summary>
        /// 链路种类
        /// </summary>
        public LinkLineKind Kind { get; set; }

        /// <summary>
        /// 带宽
        /// </summary>
        public int BandWidth { get; set; }

        /// <summary>
        /// 源端聚合端口列表
        /// </summary>
        public List<int> SourceLACPPort { get; set; }

        /// <summary>
        /// 目标端聚合端口列表
        /// </summary>
        public List<int> ObjectLACPPort { get; set; }

        /// <summary>
        /// 源端聚合ID
        /// </summary>
        public int SourceLACPGroup { get; set; }

        /// <summary>
        /// 目标端聚合ID
        /// </summary>
        public int ObjectLACPGroup { get; set; }

        /// <summary>
        /// 链路发现的方式
        /// </summary>
        public DiscoverLinkMethod LinkMethod { get; set; }

    }
}
