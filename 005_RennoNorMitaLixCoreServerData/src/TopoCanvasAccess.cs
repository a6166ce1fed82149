/*
 * Stores and looks up topology canvases in the Tpo_Topology collection through static methods that
 * share one collection handle set by the static constructor. Save inserts a new canvas and creates
 * an id if it has none, while Update only writes canvases that already have an id. Lookups go by
 * user group, device, a list of ids or a single id. The device lookup first asks TopoNodeAccess
 * which topologies contain the device, then keeps only those of the given user group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using MongoDB.Driver.Builders;

namespace RennoNor.MitaLix.CoreServerData
{
    public partial class TopoCanvasAccess
    {
        private static MongoCollection<TopoCanvas> dataCollection;

        static TopoCanvasAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<TopoCanvas>("Tpo_Topology");
        }

        /// <summary>
        /// 保存用户自定义拓扑视图
        /// </summary>
        /// <param name="topo"></param>
        public static void Save(TopoCanvas topo)
        {
            if (topo != null)
            {
                // An id supplied by the caller is kept; an id is generated only when none is set.
                if (string.IsNullOrEmpty(topo._id)) topo._id = Helper.GetMongoId();
                MongoDBOP.DBInsert(dataCollection, topo);
            }
        }

        /// <summary>
        /// 用于更新(canvasName)
        /// </summary>
        /// <param name="topo"></param>
        public static void Update(TopoCanvas topo)
        {
            // A canvas without an id is silently ignored, so new canvases must go through Save.
            if (topo != null && !string.IsNullOrEmpty(topo._id))
            {
                MongoDBOP.DBSave(dataCollection, topo);
            }
        }

        public static string GetTopoNameById(string topoId)
        {
            // Returns null both for an empty id and for an id with no canvas, so callers cannot
            // tell the two apart.
            if (string.IsNullOrEmpty(topoId)) return null;
            var topoinfo = GetTopoById(topoId);
            if (topoinfo != null) return topoinfo.Name;
            return null;
        }

        /// <summary>
        /// 获取某用户组的topo(_id)
        /// </summary>
        /// <param name="usrGrpId"></param>
        /// <returns></returns>
        public static List<TopoCanvas> GetTopoOfUsrGrpId(string usrGrpId)
        {
            if (string.IsNullOrEmpty(usrGrpId)) return null;
            // Results come newest first by CreateDate.
            var query = from t in dataCollection.AsQueryable<TopoCanvas>()
                        where t.UsrGrpId == usrGrpId
                        orderby t.CreateDate descending
                        select t;
            var result = MongoDBOP.DBToList(query);
            return result;
        }

        /// <summary>
        /// 获取所有拓扑
        /// </summary>
        /// <returns></returns>
        public static List<TopoCanvas> GetAllTopoInfos()
        {
            // No filter or order; every canvas is loaded into memory.
            return MongoDBOP.DBToList(dataCollection.AsQueryable());
        }

        /// <summary>
        /// 获取带有某一个设备的某用户组的所有拓扑
        /// </summary>
        /// <param name="usrGrpId"></param>
        /// <param name="devId"></param>
        /// <returns></returns>
        public static List<TopoCanvas> GetTopoOfDevId(string usrGrpId, string devId)
        {
            if (string.IsNullOrEmpty(usrGrpId) || string.IsNullOrEmpty(devId)) return null;

            // Returns null when the device appears in no topology, before the canvas collection is
            // queried.
            var ids = TopoNodeAccess.GetTopoIdsByDevId(devId);
            if (ids != null && ids.Any())
            {
                var query = from t in dataCollection.AsQueryable<TopoCanvas>()
                            where t.UsrGrpId == usrGrpId && ids.Contains(t._id)
                           orderby t.CreateDate descending
                           select t;

                var result = MongoDBOP.DBToList(query);
                return result;
            }

            return null;
        }

        /// <summary>
        /// 根据id获取拓扑集合
        /// </summary>
        /// <returns></returns>
        public static List<TopoCanvas> GetToposByIds(List<string> Ids)
        {
            // A null or empty id list gives null instead of an empty list.
            if (Ids != null && Ids.Any())
            {
                var query = dataCollection.AsQueryable<TopoCanvas>().Where(topo => (Ids.Contains(topo._id)));
                if (query != null)
                    return MongoDBOP.DBToList(query);
            }

            return null;
        }

        /// <summary>
        /// Null for an unknown id.
        /// </summary>
        public static TopoCanvas GetTopoById(string topoId)
        {
            // There is no guard for an empty id here; the query runs anyway and an unknown id
            // gives null.
            var query = from t in dataCollection.AsQueryable<TopoCanvas>()
                        where t._id == topoId
                        select t;
            List<TopoCanvas> topos = MongoDBOP.DBToList(query);
            return topos != null ? topos.FirstOrDefault() : null;
        }
    }
}
