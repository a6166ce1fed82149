/*
 * Stores a report's device-inventory rows in the Rpt_InventoryData collection, binding the
 * collection once in the static constructor. Save fills in an id only when it is empty; SaveBatch
 * inserts the rows as given.
 */
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson;
using MongoDB.Driver;
using RennoNor.MitaLix.Common;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 报告发现设备清单存储类
    /// </summary>
    public class ReportInventoryDataAccess
    {
        private static MongoCollection<InventoryDeviceData> dataCollection;
        static ReportInventoryDataAccess()
        {
            SetDataCollection();
        }
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<InventoryDeviceData>("Rpt_InventoryData");
        }
        /// <summary>
        /// 插入单条数据
        /// </summary>
        /// <param name="model"></param>
        public static void Save(InventoryDeviceData model)
        {
            if (model != null)
            {
                if (string.IsNullOrEmpty(model._id))
                {
                    model._id = Helper.GetMongoId();
                }
                MongoDBOP.DBSave(dataCollection, model);
            }
        }
        /// <summary>
        /// 插入批量数据
        /// </summary>
        /// <param name="datas"></param>
        public static void SaveBatch(List<InventoryDeviceData> datas)
        {
            if (datas != null && datas.Any())
            {
                // Unlike Save, batch rows keep whatever _id they carry, and the insert is
                // unacknowledged, so the driver does not wait for or report the server's result.
                MongoDBOP.DBBatchInsert(dataCollection, datas,WriteConcern.Unacknowledged);
            }
        }
    }
}
