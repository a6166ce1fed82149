/*
 * Both public methods start from the same filtered list: adapters that are up and are not
 * loopback. GetV4IP flattens every unicast address of those adapters, and GetMACInfo formats their
 * hardware addresses.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace RennoNor.MitaLix.Common
{
    /// <summary>
    /// Addresses of this machine's network cards that are up, loopback left out.
    /// </summary>
    public static class MachineInfoHelper
    {
        public static List<string> GetV4IP()
        {
            return Interfaces()
                .SelectMany(ni => ni.GetIPProperties().UnicastAddresses)
                .Where(a => a.Address.AddressFamily == AddressFamily.InterNetwork)
                .Select(a => a.Address.ToString())
                .ToList();
        }

        /// <summary>
        /// MAC addresses as AA-BB-CC-DD-EE-FF.
        /// </summary>
        public static List<string> GetMACInfo()
        {
            return Interfaces()
                .Select(ni => ni.GetPhysicalAddress().GetAddressBytes())
                .Where(bytes => bytes.Length == 6)
                .Select(bytes => string.Join("-", bytes.Select(b => b.ToString("X2"))))
                .Distinct()
                .ToList();
        }

        private static IEnumerable<NetworkInterface> Interfaces()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(ni => ni.OperationalStatus == OperationalStatus.Up && ni.NetworkInterfaceType != NetworkInterfaceType.Loopback);
        }
    }
}
