using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Devices placed in panel ranks, in "Pnl_R_Rank_Canvas".
    /// </summary>
    public class RankDevRelationAccess
    {
        private static MongoCollection<RankDevRelation> dataCollection;

        static RankDevRelationAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// Public so the handle can be rebound after DataBaseConfig.DataBase changes.
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<RankDevRelation>("Pnl_R_Rank_Canvas");
        }

        /// <summary>
        /// Ids of the devices in these ranks, each once.
        /// </summary>
        public static List<string> GetDevIdsInRank(List<string> rankIds)
        {
            if (rankIds == null)
            {
                return null;
            }
            IQueryable<string> query = from r in dataCollection.AsQueryable<RankDevRelation>()
                                       where rankIds.Contains(r.RankId)
                                       select r.DevId;
            List<string> ids = MongoDBOP.DBToList(query);
            return ids != null ? ids.Distinct().ToList() : null;
        }
    }
}
