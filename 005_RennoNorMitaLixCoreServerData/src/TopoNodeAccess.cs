using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Device nodes placed on topology canvases, in "Tpo_TopoNode"; NodeId is the device id.
    /// </summary>
    public class TopoNodeAccess
    {
        private static MongoCollection<TopoNode> dataCollection;

        static TopoNodeAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// Public so the handle can be rebound after DataBaseConfig.DataBase changes.
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<TopoNode>("Tpo_TopoNode");
        }

        /// <summary>
        /// Ids of the topologies that hold the device, each once.
        /// </summary>
        public static List<string> GetTopoIdsByDevId(string devId)
        {
            IQueryable<string> query = from n in dataCollection.AsQueryable<TopoNode>()
                                       where n.NodeId == devId
                                       select n.TopoId;
            List<string> ids = MongoDBOP.DBToList(query);
            return ids != null ? ids.Distinct().ToList() : null;
        }

        /// <summary>
        /// Topology id to the ids of the devices on it, for the topologies that hold devices.
        /// </summary>
        public static Dictionary<string, List<string>> GetDevIdsOfTopos(List<string> topoIds)
        {
            if (topoIds == null)
            {
                return null;
            }
            IQueryable<TopoNode> query = from n in dataCollection.AsQueryable<TopoNode>()
                                         where topoIds.Contains(n.TopoId)
                                         select n;
            List<TopoNode> nodes = MongoDBOP.DBToList(query);
            return nodes != null ? nodes.GroupBy(n => n.TopoId).ToDictionary(g => g.Key, g => g.Select(n => n.NodeId).Distinct().ToList()) : null;
        }
    }
}
