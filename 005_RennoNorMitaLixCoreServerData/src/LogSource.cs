/*
 * Lists the eleven areas a log entry can come from, as a data contract enum. Values run 0 to 10 in
 * declared order, so inserting a member shifts every later value.
 */
using System.Runtime.Serialization;
using Microsoft.CSharp;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public enum LogSource
    {
        [EnumMember]
        Dashboard,
        [EnumMember]
        Device,
        [EnumMember]
        Label,
        [EnumMember]
        PanelView,
        [EnumMember]
        Probe,
        [EnumMember]
        Sensor,
        [EnumMember]
        System,
        [EnumMember]
        Task,
        [EnumMember]
        Topology,
        [EnumMember]
        User,
        [EnumMember]
        Workspace
    }


}
