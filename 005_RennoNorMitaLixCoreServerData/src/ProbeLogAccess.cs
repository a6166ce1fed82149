/*
 * Records probe lifecycle events (login, logout, activation, reactivation and deactivation) as
 * system log entries. Each method passes the probe serial number and LogSource.Probe to
 * SystemLogAccess.WriteLog, with the event name first and a list of detail strings last.
 */
namespace RennoNor.MitaLix.CoreServerData
{
    using RennoNor.MitaLix.Common;
    using System.Collections.Generic;

    public class ProbeLogAccess
    {
        /// <summary>
        ///  Log for probe login
        /// </summary>
        public static void Login(string pbsn, string ip, string mac,string version, string pbId, string probeName)
        {
            SystemLogAccess.WriteLog("Login", null, pbsn, null, LogSource.Probe, false, new List<string> { pbId, ip, mac, probeName });
        }

        /// <summary>
        /// Log for probe logout
        /// </summary>
        public static void Logout(string pbsn, string ip, string mac, string pbId, string probeName)
        {
            SystemLogAccess.WriteLog("Logout", null, pbsn, null, LogSource.Probe, false, new List<string> { pbId, ip, mac, probeName });
        }

        /// <summary>
        /// Log for probe activation
        /// </summary>
        public static void Register(string pbsn, string ip, string mac, string pbId, bool replace)
        {
            string status = string.Empty;
            // The replace flag picks the event name: true logs "ReActivate" and false logs
            // "Activate", so the empty initial value is always overwritten.
            if (replace)
                status = "ReActivate";
            else
                status = "Activate";

            // Activation details hold three entries (id, ip, mac), while the login and logout
            // entries also carry the probe name.
            SystemLogAccess.WriteLog(status, null, pbsn, null, LogSource.Probe, false, new List<string> { pbId ,ip, mac });
        }

        /// <summary>
        /// Logs the release of a serial number as "DeActivate", with the same three details as
        /// Register.
        /// </summary>
        public static void ReleaseSN(string pbsn, string ip, string mac, string pbId)
        {
            SystemLogAccess.WriteLog("DeActivate", null, pbsn, null, LogSource.Probe, false, new List<string> { pbId,ip, mac });
        }

    }
}
