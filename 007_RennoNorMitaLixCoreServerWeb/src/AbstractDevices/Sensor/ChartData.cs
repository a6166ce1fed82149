/*
 * Plain data holders for drawing charts: ChartOptionsEntity carries layout, axis limits, time
 * settings and display flags for one chart, and ChartData describes one series with its label,
 * rows of values, point style, color, time and tooltip. ChartData and Points are marked for
 * data-contract serialization, so only members tagged DataMember are written. Points gets its
 * values only through its constructor.
 */
#region using
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using System.Xml.Serialization;
#endregion

namespace RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Sensor
{
    public class ChartOptionsEntity
    {
        public string ChartType { get; set; }
        public string DivId { get; set; }
        public string OverviewLegendId { get; set; }
        public int TimeRange { get; set; }
        public string TimeIntervalUnit { get; set; }
        public decimal TimeIntervalValue { get; set; }
        public bool IsShowXaxis { get; set; }
        public string Timeformat { get; set; }
        public string Unit { get; set; }
        /// <summary>
        /// Nullable axis limits let a caller leave either bound of either axis unset.
        /// </summary>
        public int? YaxisMax { get; set; }
        public int? YaxisMin { get; set; }
        public double? XaxisMax { get; set; }
        public double? XaxisMin { get; set; }
        public string Width { get; set; }
        public int Height { get; set; }
        public string ClickParameter { get; set; }
        public string CustomTooltip { get; set; }
        public Common.TimeIntervalType TimeType { get; set; }
        /// <summary>
        /// sample: new string[,] { { "0", "Disarmed" }, { "1", "Armed" } }
        /// </summary>
        public string[,] XaxisTicks { get; set; }
        //"{Label:'Used',Value:77.06},{Label:'Free',Value:22.94},{Label:'totalBytes',Value:968692432}"
        public string PieOneValue { get; set; }
        public bool IsHideToolTip { get; set; }
        public bool IsHideLegend { get; set; }
        public string LegendToolTip { get; set; }
    }

    /// <summary>
    /// {label: name, data:responseData, color: colors[responseData],time:responseTime}
    /// </summary>
    [Serializable]
    [DataContract]
    public class ChartData
    {
        /// <summary>
        /// A data-contract serializer uses the property name as the member name by default, so
        /// these lowercase names appear as-is in the serialized output.
        /// </summary>
        [DataMember]
        public string label { get; set; }
        [DataMember]
        public object key { get; set; }
        [DataMember]
        public List<string[]> data { get; set; }
        [DataMember]
        public Points points { get; set; }
        [DataMember]
        public string color { get; set; }
        [DataMember]
        public DateTime? time { get; set; }
        [DataMember]
        public string unit { get; set; }
        [DataMember]
        public string xaxisTicks { get; set; }
        [DataMember]
        public string tooltip { get; set; }
    }

    [Serializable]
    [DataContract]
    public class Points
    {
        /// <summary>
        /// Points has only this constructor. A data-contract serializer does not call constructors
        /// when it reads, so a parameterless one is not needed for that.
        /// </summary>
        public Points(string strSymbol, double dRadius)
        {
            this.symbol = strSymbol;
            this.radius = dRadius;
        }

        [DataMember]
        public string symbol { get; set; }
        [DataMember]
        public double radius { get; set; }
    }
}
