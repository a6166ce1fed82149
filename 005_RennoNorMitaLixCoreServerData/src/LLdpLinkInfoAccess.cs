/*
 * Keeps LLdpLinkInfo records in the Topo_LLdpLinkInfo collection. Save inserts one link and gives
 * it a new _id if it has none, Clear removes every stored link, and GetAllLinks reads them all
 * back as a list. All three share one static collection handle that is bound in the static
 * constructor.
 */
using System.Collections.Generic;
using MongoDB.Driver;

namespace RennoNor.MitaLix.CoreServerData
{
    public class LLdpLinkInfoAccess
    {
        private static MongoCollection<LLdpLinkInfo> dataCollection;

        static LLdpLinkInfoAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<LLdpLinkInfo>("Topo_LLdpLinkInfo");
        }

        public static void Save(LLdpLinkInfo info)
        {
            if (info != null)
            {
                if (string.IsNullOrEmpty(info._id))
                    info._id = Helper.GetMongoId();
                MongoDBOP.DBInsert(dataCollection, info);
            }
        }

        public static void Clear()
        {
            MongoDBOP.DBRemoveAll(dataCollection);
        }

        public static List<LLdpLinkInfo> GetAllLinks()
        {
            return MongoDBOP.DBToList(MongoDBOP.DBFindAll(dataCollection));
        }
    }
}
