/*
 * Stores the links between smart panels and the devices fitted to them, in a MongoDB collection
 * whose name comes from TableName.PanelDevRelation_Monitor. The static constructor binds one
 * shared collection handle. The batch insert, the single insert and the save all write through
 * MongoDBOP with that handle. Each method skips null or empty input without raising an error.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Driver.Linq;
using MongoDB.Bson;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 智慧面板和设备关系
    /// collection name : paneldevrelation
    /// MonitorServer 2.0更改同步TopoService DAL
    /// </summary>
    public class PanelDevRelationAccess
    {
        //Monitor
        static MongoCollection<PanelDevRelation> dataCollection = null;

        /// <summary>
        /// 构造函数，调用SetDataCollection()方法
        /// </summary>
        static PanelDevRelationAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// 设置集合对象
        /// </summary>
        public static void SetDataCollection()
        {
            // Calling this again rebinds the shared handle used by every later write in this
            // class.
            dataCollection = DataBaseConfig.DataBase.GetCollection<PanelDevRelation>(TableName.PanelDevRelation_Monitor);
        }
        
        /// <summary>
        /// 批量保存智慧面板关系，UI调用
        /// </summary>
        /// <param name="pdrs"></param>
        public static void SavePanelDevRelations(List<PanelDevRelation> pdrs)
        {
            // A null or empty list is skipped, so DBBatchInsert is never called with nothing to
            // write.
            if (pdrs != null && pdrs.Any())
            {
                MongoDBOP.DBBatchInsert(dataCollection, pdrs);
            }
        }

        /// <summary>
        /// 保存单个智慧面板关系，UI调用
        /// </summary>
        /// <param name="pdr"></param>
        public static void SavePanelDevRelation(PanelDevRelation pdr)
        {
            if (pdr != null)
            {
                // No _id is required or assigned here; the object goes to DBInsert as the caller
                // built it.
                MongoDBOP.DBInsert(dataCollection, pdr);
            }
        }

        /// <summary>
        /// 更新智慧面板安装设备关系
        /// </summary>
        /// <param name="pdr"></param>
        public static void UpdatePanelDevRelation(PanelDevRelation pdr)
        {
            // A relation without an _id is ignored instead of being written, so DBSave is only
            // reached for objects that already carry an id.
            if (pdr != null && !string.IsNullOrEmpty(pdr._id))
            {
                MongoDBOP.DBSave(dataCollection, pdr);
            }
        }
    }
}
