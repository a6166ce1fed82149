/*
 * Declares the query and sample shapes for sensor history. ApiSensorParam takes every filter as a
 * string, and results come back either as timed single values or as per-interface RX and TX pairs.
 */
using RennoNor.MitaLix.CoreServerWeb.Common;

using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb.API
{
    public class ApiSensorParam
    {
        public string devId { get; set; }
        public string mergeType { get; set; }
        public string timePeriod { get; set; }
        public string startTime { get; set; }
        public string endTime { get; set; }
        public string sensorType { get; set; }
        public string port { get; set; }
    }

    public class ApiSensorInfo
    {
        public string execTime { get; set; }
        public double value { get; set; }
    }

    /// <summary>
    /// ifIndex ties each sample to an interface, and ApiPortInfo and ApiInterfaceViewInfo carry the
    /// same index.
    /// </summary>
    public class ApiSensorPortInfo
    {
        public string execTime { get; set; }
        public int ifIndex { get; set; }
        public double rx { get; set; }
        public double tx { get; set; }
    }
}
