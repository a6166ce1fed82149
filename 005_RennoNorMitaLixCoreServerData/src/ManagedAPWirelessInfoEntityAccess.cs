/*
 * Stores and reads the per-SSID wireless settings of managed access points in the
 * Snr_MngAP_Wireless collection, through one static collection handle set when the class is first
 * used. Entities are matched by switch (DevId), access point (APId) and radio (RadioId). Save
 * inserts one entity. The queries narrow by switch, by switch and AP, or by switch, AP and radio,
 * and each returns null without querying when a required id is null or empty.
 */
using System.Linq;
using System.Collections.Generic;

using MongoDB.Driver;
using MongoDB.Driver.Linq;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace RennoNor.MitaLix.CoreServerData
{
    public class ManagedAPWirelessInfoEntityAccess
    {
        private static MongoCollection<WirelessSSIDInfoEntity> dataCollection;
        
        static ManagedAPWirelessInfoEntityAccess()
        {
            SetDataCollection();    
        }
        public static void SetDataCollection()
        {
            //Wirelss SSID info on managed AP
            dataCollection = DataBaseConfig.DataBase.GetCollection<WirelessSSIDInfoEntity>("Snr_MngAP_Wireless");
        }
        //for update wireless list on AP
        public static void Save(WirelessSSIDInfoEntity entity)
        {
            // An entity without an id gets a new one before the insert, so the caller's object
            // holds the stored id afterwards.
            if (string.IsNullOrEmpty(entity._id))
            {
                entity._id = Helper.GetMongoId();
            }

            MongoDBOP.DBInsert(dataCollection, entity);
        }
         //for update SSID status setting info
        public static List<WirelessSSIDInfoEntity> GetWirelessInfoOfSwitch(string switchId)
        {
            //for filter the result
            if (string.IsNullOrEmpty(switchId))
            {
                return null;
            }

            //DO query
            IQueryable<WirelessSSIDInfoEntity> query = from t in dataCollection.AsQueryable()
                                                       where t.DevId == switchId
                                                       orderby t.SSIDIndex 
                                                       select t;

            // Results come back sorted by ascending SSIDIndex.
            return MongoDBOP.DBToList(query);
        }
        /// <summary>
        /// Maps each VapId of one radio to its SSIDState. When several documents share a VapId, the
        /// first one returned wins: rows (v1,true), (v1,false), (v2,null) give {v1:true, v2:null}.
        /// A missing id returns null, while no matching documents returns an empty dictionary.
        /// </summary>
        public static Dictionary<string, bool?> GetSSIDStatusDic(string switchId, string apId, string radioId)
        {
            Dictionary<string, bool?> dic = new Dictionary<string, bool?>();
            if (string.IsNullOrEmpty(switchId) || string.IsNullOrEmpty(apId) || string.IsNullOrEmpty(radioId))
            {
                return null;
            }
            IQueryable<KeyValuePair<string, bool?>> query= from t in dataCollection.AsQueryable()
                                                                 where t.APId == apId && t.DevId == switchId && t.RadioId == radioId 
                                                                 select new KeyValuePair<string, bool?>(t.VapId, t.SSIDState);
            List<KeyValuePair<string, bool?>> result = MongoDBOP.DBToList(query);
            if (result != null)
            {
                foreach (KeyValuePair<string, bool?> pair in result)
                {
                    if (!dic.ContainsKey(pair.Key))
                        dic.Add(pair.Key, pair.Value);
                }
            }

            return dic;
        }

        public static List<WirelessSSIDInfoEntity> GetWirelessInfoByAPId(string switchId, string apId)
        {
            //for filter the result
            if (string.IsNullOrEmpty(switchId) || string.IsNullOrEmpty(apId))
            {
                return null;
            }

            //DO query
            IQueryable<WirelessSSIDInfoEntity> query = from t in dataCollection.AsQueryable()
                                                       where t.DevId == switchId && t.APId == apId
                                                       select t;
            return MongoDBOP.DBToList(query);
        }
    }
}
