/*
 * Stores probe sessions in the "Prb_Session" collection, with calls to insert, save, list, look up
 * by probe serial, and clear all. The static constructor binds the collection from
 * DataBaseConfig.DataBase. Unlike DeviceEventAccess.Save, nothing here creates ids, so callers
 * must set _id before saving.
 */
using MongoDB.Driver;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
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

        public static void UpdateProbeSession(ProbeSession prbSession)
        {
            // Only a null _id is refused here; an empty string still goes to DBSave.
            if (prbSession != null && prbSession._id != null)
            {
                MongoDBOP.DBSave<ProbeSession>(dataCollection, prbSession);
            }
        }

        public static void SaveProbeSession(ProbeSession prbSession)
        {
            // A session with a null or empty _id is dropped without notice instead of being given
            // an id.
            if (prbSession != null && !string.IsNullOrEmpty(prbSession._id))
            {
                MongoDBOP.DBInsert<ProbeSession>(dataCollection, prbSession);
            }
        }

        public static void DeleteAllProbeSessions()
        {
            // Removes every document in the collection, not only those of one probe.
            MongoDBOP.DBRemoveAll(dataCollection);
        }

        public static List<ProbeSession> GetAllProbeSessions()
        {
            return MongoDBOP.DBToList(MongoDBOP.DBFindAll(dataCollection));
        }

        /// <summary>
        /// The session of the probe with this serial; null when there is none.
        /// </summary>
        public static ProbeSession GetProbeSessionByPBSN(string pbsn)
        {
            // No sort is applied, so when several sessions share a ProbeSN, the one returned
            // depends on server order.
            List<ProbeSession> sessions = MongoDBOP.DBToList(dataCollection.AsQueryable<ProbeSession>().Where(s => s.ProbeSN == pbsn));
            return sessions != null ? sessions.FirstOrDefault() : null;
        }
    }
}
