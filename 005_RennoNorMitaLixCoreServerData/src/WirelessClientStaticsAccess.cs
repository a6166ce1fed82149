/*
 * Inserts wireless client statistics in batches into the real-time collection. It also deletes a
 * set of devices' rows from the half-hour, two-hour and day collections.
 */
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Builders;

namespace RennoNor.MitaLix.CoreServerData
{
    public class WirelessClientStaticsAccess
    {
        private static MongoCollection<WirelessClientStatics> dataCollection = null;

        static WirelessClientStaticsAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<WirelessClientStatics>("Snr_WirelessClientStatic_RealTime");
        }

        public static void InsertBatch(List<WirelessClientStatics> statics)
        {
            // A null or empty list is skipped, so no empty batch is sent.
            if (statics != null && statics.Any())
            {
                MongoDBOP.DBBatchInsert<WirelessClientStatics>(dataCollection, statics);
            }
        }

        /// <summary>
        /// 删除设备相关的无线客户端统计信息
        /// </summary>
        public static void DeleteClientStaticInfo(List<string> devIds)
        {
            // Only these three summary tables are cleared; rows that InsertBatch writes to the
            // real-time collection stay.
            List<string> lstTbls = new List<string>() { "Snr_WirelessClientStatic_HalfHour", "Snr_WirelessClientStatic_TwoHour", "Snr_WirelessClientStatic_Day" };

            foreach (var tblName in lstTbls)
            {
                var dataPkg = DataBaseConfig.DataBase.GetCollection(tblName);

                var removeQuery = Query.In("DevId", new MongoDB.Bson.BsonArray(devIds));
                // The unacknowledged write concern sends each remove without waiting for the
                // server, so errors are not reported back and the loop moves straight on.
                MongoDBOP.DBRemove(dataPkg, removeQuery, WriteConcern.Unacknowledged);
            }
        }
    }
}
