/*
 * Stores and queries VAP status records for APs managed through a switch, in the
 * "Snr_MngAP_VAP_Status" collection bound by the static field initializer. Save gives a missing
 * _id a new value and writes through DBInsert. GetAPVAPStatusById lists the records for one
 * switch, AP and radio. GetVAPMacDic turns the records for a set of VAP ids into a map from
 * radio-and-VAP key to upper-cased MAC address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    public class ManagedAPVAPStatusInfoEntityAccess
    {
        #region Fields

        private static MongoCollection<ManagedAPVAPStatusInfoEntity> dataCollection = DataBaseConfig.DataBase.GetCollection<ManagedAPVAPStatusInfoEntity>("Snr_MngAP_VAP_Status");

        #endregion

        public static void Save(ManagedAPVAPStatusInfoEntity entity)
        {
            if (entity != null)
            {
                if (string.IsNullOrEmpty(entity._id))
                {
                    entity._id = Helper.GetMongoId();
                }

                MongoDBOP.DBInsert<ManagedAPVAPStatusInfoEntity>(dataCollection, entity);
            }
        }


        public static List<ManagedAPVAPStatusInfoEntity> GetAPVAPStatusById(string switchId, string apId,string radioId)
        {
            // All three ids are required, and radioId is matched against the RadioInterface field.
            if (string.IsNullOrEmpty(switchId) || string.IsNullOrEmpty(apId) || string.IsNullOrEmpty(radioId))
            {
                return null;
            }

            var c = dataCollection.AsQueryable<ManagedAPVAPStatusInfoEntity>()
                            .Where(t => t.ApId == apId && t.SwitchId == switchId && t.RadioInterface == radioId);
            return c.DBToList<ManagedAPVAPStatusInfoEntity>();
        }

        /// <summary>
        /// 获取交换机下AP管理VAP的MAC
        /// 不要修改 switchId 为 ManageSwitchId  修改了就会报超时
        /// </summary>
        public static Dictionary<string, string> GetVAPMacDic(string switchId, string apId, List<string> vapIds)
        {
            // A missing switch id, a missing AP id, or a null or empty VAP list returns null.
            // Valid input with no matches returns an empty dictionary.
            if (!string.IsNullOrEmpty(switchId) && !string.IsNullOrEmpty(apId) && vapIds != null && vapIds.Any())
            {
                var dic = new Dictionary<string, string>();

                var query = dataCollection.AsQueryable<ManagedAPVAPStatusInfoEntity>()
                    .Where(t => t.SwitchId == switchId && t.ApId == apId && vapIds.Contains(t.VAPId));
                var result = query.DBToList<ManagedAPVAPStatusInfoEntity>();

                if (result != null && result.Any())
                {
                    foreach (var t in result)
                    {
                        // The key joins radio and VAP, so the same VAP id on two radios gives two
                        // entries. For example, RadioInterface "1" with VAPId "2" gives "1_2".
                        var key = t.RadioInterface + "_" + t.VAPId;
                        // If a key repeats, the first record keeps it. The value is upper-cased,
                        // so "aa:bb" is stored as "AA:BB".
                        if (!dic.ContainsKey(key))
                        {
                            dic.Add(key, t.VAPMacAddress.ToUpper());
                        }
                    }
                }
                return dic;
            }
            return null;
        }

    }
}
