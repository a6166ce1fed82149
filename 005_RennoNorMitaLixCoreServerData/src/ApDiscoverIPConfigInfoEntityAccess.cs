using MongoDB.Driver;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Binds the collection; the switch's settings are read by the CoreServer and saved here.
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

        /// <summary>
        /// Saves a switch's AP-discovery-by-IP settings; a missing _id is given a new one.
        /// </summary>
        public static void Save(ApDiscoverIPConfigInfoEntity config)
        {
            if (string.IsNullOrEmpty(config._id))
            {
                config._id = Helper.GetMongoId();
            }
            MongoDBOP.DBSave<ApDiscoverIPConfigInfoEntity>(dataCollection, config);
        }
    }
}
