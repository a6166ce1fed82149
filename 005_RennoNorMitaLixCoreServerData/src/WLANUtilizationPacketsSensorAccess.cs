/*
 * Binds a static collection handle to the WLAN packet real-time table on first use;
 * SetDataCollection re-reads DataBaseConfig.DataBase to rebind it.
 */
using MongoDB.Driver;

namespace RennoNor.MitaLix.CoreServerData
{
    public class WLANUtilizationPacketsSensorAccess
    {
        private static MongoCollection<WLANUtilizationPacketsSensor> dataCollection = null;

        static WLANUtilizationPacketsSensorAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<WLANUtilizationPacketsSensor>("Snr_WLANPacket_Real");
        }
    }
}
