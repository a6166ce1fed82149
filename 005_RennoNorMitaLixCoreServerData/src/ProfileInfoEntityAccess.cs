/*
 * Stores and reads AP profile records in Snr_MngAP_Profile, keyed by device id. The static
 * constructor binds the collection on first use, and SetDataCollection rebinds it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MongoDB.Driver.Builders;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using MongoDB.Bson;

namespace RennoNor.MitaLix.CoreServerData
{
    public class ProfileInfoEntityAccess
    {
        static ProfileInfoEntityAccess()
        {
            SetDataCollection();
        }

        private static MongoCollection<ProfileInfoEntity> dataCollection;

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<ProfileInfoEntity>("Snr_MngAP_Profile");
        }

        /// <summary>
        /// A missing _id is generated before the insert, and a null info is ignored.
        /// </summary>
        public static void SaveInfo(ProfileInfoEntity info)
        {
            if (info != null)
            {
                if (string.IsNullOrEmpty(info._id))
                {
                    info._id = Helper.GetMongoId();
                }
                MongoDBOP.DBInsert(dataCollection, info);
            }
        }

        public static List<ProfileInfoEntity> GetProfileInfoBySwitchId(string devId)
        {
            // A null or empty id returns null rather than an empty list.
            if (string.IsNullOrEmpty(devId)) return null;
            var query = from t in dataCollection.AsQueryable<ProfileInfoEntity>()
                        where t.DeviceId == devId
                        select t;
            return MongoDBOP.DBToList(query);
        }
    }
}
