/*
 * Stores and reads per-port PoE status records in one MongoDB collection. The static constructor
 * binds the shared collection handle before any member runs. SaveInfo and GetPOEStatusOfDevice
 * both go through that handle via MongoDBOP, so calling SetDataCollection again redirects both.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MongoDB.Driver.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
namespace RennoNor.MitaLix.CoreServerData
{
    public class PortPOEStatusEntityAccess
    {
        static MongoCollection<PortPOEStatusEntity> dataCollection;
        static PortPOEStatusEntityAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<PortPOEStatusEntity>("Snr_POE");
        }

        /// <summary>
        /// 插入信息
        /// </summary>
        /// <param name="info"></param>
        public static void SaveInfo(PortPOEStatusEntity info)
        {
            if (info != null)
            {
                // An id is generated only when missing, so a caller-supplied _id is kept and the
                // record is inserted under it.
                if (string.IsNullOrEmpty(info._id))
                    info._id = Helper.GetMongoId();
                MongoDBOP.DBInsert<PortPOEStatusEntity>(dataCollection, info);
            }
        }

        public static List<PortPOEStatusEntity> GetPOEStatusOfDevice(string devId)
        {
            IQueryable<PortPOEStatusEntity> q;
            // A null or empty device id returns null, not an empty list.
            if (string.IsNullOrEmpty(devId)) return null;
            q = dataCollection.AsQueryable().Where(t => t.DevId == devId);
            return MongoDBOP.DBToList<PortPOEStatusEntity>(q);
        }
    }
}
