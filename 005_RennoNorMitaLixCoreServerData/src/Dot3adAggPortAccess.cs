/*
 * Stores per-port aggregation records in the Topo_Dot3adAggPort collection and reads back one
 * port's actor oper state by device id and port index. LACPInfoAccess reads that state to pick a
 * group's active member ports. The static constructor binds the collection, and SetDataCollection
 * rebinds it to the current DataBaseConfig.DataBase.
 */
using RennoNor.MitaLix.Common;
using static RennoNor.MitaLix.Common.Diagnose;
using RennoNor.MitaLix.Common.Tools;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using System.Collections.Generic;
using System.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    public class Dot3adAggPortAccess
    {
        #region Preator

        /// <summary>
        /// 集合
        /// </summary>
        private static MongoCollection<Dot3adAggPort> dataCollection;

        static Dot3adAggPortAccess()
        {
            SetDataCollection();
        }
        #endregion
        /// <summary>
        /// 设置默认数据库
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<Dot3adAggPort>("Topo_Dot3adAggPort");
        }


        public static void SaveInfo(Dot3adAggPort info)
        {
            if (info != null)
            {
                // An id the caller has already set is kept, and only a null or empty one is
                // replaced; a null info writes nothing.
                if (string.IsNullOrEmpty(info._id))
                {
                    info._id = Helper.GetMongoId();
                }

                MongoDBOP.DBInsert<Dot3adAggPort>(dataCollection, info);
            }
        }


        /// <summary>
        /// The actor oper state of the port; null when it is not stored.
        /// </summary>
        public static string GetPortActorOperState(string devId, int portIndex)
        {
            var query = from t in dataCollection.AsQueryable<Dot3adAggPort>()
                        where t.DevId == devId && t.PortIndex == portIndex
                        select t.PortActorOperState;
            List<string> states = MongoDBOP.DBToList(query);
            // A null list counts as no stored state; if several records match, the first one
            // returned is used.
            return states != null ? states.FirstOrDefault() : null;
        }
    }
}
