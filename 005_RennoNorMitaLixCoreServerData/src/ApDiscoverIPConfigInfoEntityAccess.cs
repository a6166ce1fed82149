using MongoDB.Driver;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Only binds the collection; it has no read or write methods of its own.
    /// </summary>
    public class ApDiscoverIPConfigInfoEntityAccess
    {

        static MongoCollection<ApDiscoverIPConfigInfoEntity> dataCollection;
        static ApDiscoverIPConfigInfoEntityAccess()
        {
            SetDataCollection();
        }
        public static void SetDataCollection()
        {
            // Collection name must match the stored data exactly, or reads return nothing.
            dataCollection = DataBaseConfig.DataBase.GetCollection<ApDiscoverIPConfigInfoEntity>("Snr_DiscoverAPConfig_IP");
        }


    }
}
