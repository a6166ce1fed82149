/*
 * Carries one aggregated port's LACP record: the device id, the port index and the actor
 * operational state, kept as a string.
 */
using RennoNor.MitaLix.Common;
using MongoDB.Driver;
namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 聚合节点LACP状态
    /// </summary>
    public class Dot3adAggPort
    {
        public string _id { get; set; }

        public string DevId { get; set; }

        public int PortIndex { get; set; }

        public string PortActorOperState { get; set; }
    }
}
