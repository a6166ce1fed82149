/*
 * Defines the flat per-device records that the dashboard responses list, each identified by device
 * id, name and IP.
 */
using RennoNor.MitaLix.CoreServerWeb.Common;

using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb.API
{
    public class ApiDashBoardSensor
    {
        public string devId { get; set; }
        public string devName { get; set; }
        public string devIP { get; set; }
        public double value { get; set; }
    }

    /// <summary>
    /// ApiTopnTrafficData fills this, and value is the chosen direction's figure already multiplied
    /// by 8.
    /// </summary>
    public class ApiDashBoardTraffic
    {
        public string devId { get; set; }
        public string devName { get; set; }
        public string devIP { get; set; }
        public string devPort { get; set; }
        public double value { get; set; }
    }

    /// <summary>
    /// ApiTopnPacketData fills this, copying RX, TX and Total without scaling.
    /// </summary>
    public class ApiDashBoardPacket
    {
        public string devId { get; set; }
        public string devName { get; set; }
        public string devIP { get; set; }
        public string devPort { get; set; }
        public double rx { get; set; }
        public double tx { get; set; }
        public double total { get; set; }
    }
}
