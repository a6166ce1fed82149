/*
 * Binds the Snr_DiscoverAPConfig_Vlan MongoDB collection to a static field when the type is first
 * used; calling SetDataCollection again reassigns it from the current DataBaseConfig.DataBase.
 */
using MongoDB.Driver;

namespace RennoNor.MitaLix.CoreServerData
{
    public class ApDiscoveryVlanConfigInfoEntityAccess
    {
        private static MongoCollection<ApDiscoveryVlanConfigInfoEntity> dataCollection;
        static ApDiscoveryVlanConfigInfoEntityAccess()
        {
            SetDataCollection();
        }
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<ApDiscoveryVlanConfigInfoEntity>("Snr_DiscoverAPConfig_Vlan");
        } 
    }
}
