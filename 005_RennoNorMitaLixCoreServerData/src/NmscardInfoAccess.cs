/*
 * Inserts NmscardInfo records into the Snr_Chassis_Nmscard_Info collection through a static handle
 * that is bound when the class is first used.
 */
using MongoDB.Driver;

namespace RennoNor.MitaLix.CoreServerData
{
    public class NmscardInfoAccess
    {
        private static MongoCollection<NmscardInfo> dataCollection;
     
        static NmscardInfoAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<NmscardInfo>("Snr_Chassis_Nmscard_Info");
        }

        public static void SaveNmscardInfo(NmscardInfo info)
        {
            if (info!=null)
            {
                // Any existing _id is overwritten, so every call inserts a new record, and the
                // caller's object is left holding the new id.
                info._id = Helper.GetMongoId();
                MongoDBOP.DBInsert(dataCollection,info);
            }
        }
       
    }
}
