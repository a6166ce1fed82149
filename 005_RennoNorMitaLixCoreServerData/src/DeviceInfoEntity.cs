/*
 * Plain holder for a device's hardware details and service flags, with no serialization
 * attributes.
 */
using System;

namespace RennoNor.MitaLix.CoreServerData
{
    public class DeviceInfoEntity
    {
        public String Firmware { get; set; }
        public String Hardware { get; set; }
        public String PrivateMacAddress { get; set; }
        public String SerialNumber { get; set; }
        public String TotalFlash { get; set; }


        /// <summary>
        /// Nullable flags, so null means no value was set, distinct from false.
        /// </summary>
        public Boolean? IsDHCPServer { get; set; }
        public Boolean? TelnetStatus { get; set; }
        public Boolean? WebStatus { get; set; }

        public Boolean? LLDPStatus { get; set; }
        public Boolean? TrapStatus { get; set; }
        public Boolean? SyslogStatus { get; set; }
    }
}
