/*
 * Binds the Snr_DeviceTraffic_Real collection of DeviceTraffic documents in the static
 * constructor. SetDataCollection re-reads DataBaseConfig.DataBase each time it is called.
 */
using MongoDB.Driver;

namespace RennoNor.MitaLix.CoreServerData
{
    public class DeviceTrafficAccess
    {
        private static MongoCollection<DeviceTraffic> dataCollection;

        static DeviceTrafficAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<DeviceTraffic>("Snr_DeviceTraffic_Real");
        }
    }
}
