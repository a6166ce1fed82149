/*
 * Describes one event for display: an id, type, time, sensor type and sensor, source, the alert
 * text beside the original message, and a transitionLog flag. Every field except that flag is
 * text.
 */
using RennoNor.MitaLix.CoreServerWeb.Common;

using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb.API
{
    public class ApiEventViewInfo
    {
        public string eventId { get; set; }
        public string eventType { get; set; }
        public string time { get; set; }
        public string sensorType { get; set; }
        public string sensor { get; set; }
        public string source { get; set; }
        public string alertMessage { get; set; }
        public string originalMessage { get; set; }
        public bool transitionLog { get; set; }
    }
}
