using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Ranks (rows) of the panels, in "Pnl_Rank".
    /// </summary>
    public class RankAccess
    {
        private static MongoCollection<Rank> dataCollection;

        static RankAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// Public so the handle can be rebound after DataBaseConfig.DataBase changes.
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<Rank>("Pnl_Rank");
        }

        /// <summary>
        /// Panel id to its ranks in Index order, for the panels that have ranks.
        /// </summary>
        public static Dictionary<string, List<Rank>> GetRanksOfPanels(List<string> panelIds)
        {
            if (panelIds == null)
            {
                return null;
            }
            IQueryable<Rank> query = from r in dataCollection.AsQueryable<Rank>()
                                     where panelIds.Contains(r.PanelId)
                                     select r;
            List<Rank> ranks = MongoDBOP.DBToList(query);
            return ranks != null ? ranks.GroupBy(r => r.PanelId).ToDictionary(g => g.Key, g => g.OrderBy(r => r.Index).ToList()) : null;
        }
    }
}
