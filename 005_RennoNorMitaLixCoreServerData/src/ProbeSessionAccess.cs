using MongoDB.Driver;
using System.Collections.Generic;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Stores probe sessions in Prb_Session.
    /// </summary>
    public class ProbeSessionAccess
    {
        static MongoCollection<ProbeSession> dataCollection;

        static ProbeSessionAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<ProbeSession>("Prb_Session");
        }

        /// <summary>
        /// DBSave replaces or inserts by _id; a session with a null _id is ignored.
        /// </summary>
        public static void UpdateProbeSession(ProbeSession prbSession)
        {
            if (prbSession != null && prbSession._id != null)
            {
                MongoDBOP.DBSave<ProbeSession>(dataCollection, prbSession);
            }
        }

        /// <summary>
        /// Unlike UpdateProbeSession, no id is generated: a null or empty _id means nothing is
        /// inserted.
        /// </summary>
        public static void SaveProbeSession(ProbeSession prbSession)
        {
            if (prbSession != null && !string.IsNullOrEmpty(prbSession._id))
            {
                MongoDBOP.DBInsert<ProbeSession>(dataCollection, prbSession);
            }
        }

        /// <summary>
        /// Removes every session in the collection, with no filter.
        /// </summary>
        public static void DeleteAllProbeSessions()
        {
            MongoDBOP.DBRemoveAll(dataCollection);
        }

        public static List<ProbeSession> GetAllProbeSessions()
        {
            return MongoDBOP.DBToList(MongoDBOP.DBFindAll(dataCollection));
        }
    }
}
