/*
 * Inserts batches of VplsInfoSensor records into the Dvc_VPLSInfo collection, which the static
 * constructor binds before first use.
 */
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.Common;
using static RennoNor.MitaLix.Common.Diagnose;
using MongoDB.Driver;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// VplsInfo 数据库操作
    /// </summary>
    public class VplsInfoAccess
    {
        #region Preator

        /// <summary>
        /// 集合
        /// </summary>
        private static MongoCollection<VplsInfoSensor> dataCollection;

        static VplsInfoAccess()
        {
            SetDataCollection();
        }
        #endregion
        /// <summary>
        /// 设置默认数据库
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<VplsInfoSensor>("Dvc_VPLSInfo");
        }

        public static void SaveBatch(List<VplsInfoSensor> list)
        {
            // A null or empty list writes nothing.
            if (list != null && list.Any())
            {
                foreach (var item in list)
                {
                    // Every item gets a new id, overwriting any it already had, unlike the
                    // single-record saves elsewhere that keep a set id; the ids are written onto
                    // the caller's objects.
                    item._id = Helper.GetMongoId();    
                }
                MongoDBOP.DBBatchInsert<VplsInfoSensor>(dataCollection, list);
            }
        }
    }
}
