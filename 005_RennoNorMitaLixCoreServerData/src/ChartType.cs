/*
 * Lists the chart kinds as a data contract enum with explicit values 0 through 7, so stored
 * numbers keep their meaning if members are reordered.
 */
using System.Runtime.Serialization;
using Microsoft.CSharp;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public enum ChartType
    {
        [EnumMember]
        Line = 0,

        [EnumMember]
        Bar = 1,

        [EnumMember]
        Pie = 2,

        [EnumMember]
        StackedAreaLine = 3,

        [EnumMember]
        AreaLine = 4,

        [EnumMember]
        StackedBar = 5,

        [EnumMember]
        TrafficLine = 6,

        [EnumMember]
        PieOne = 7
    }
}
