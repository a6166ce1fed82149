/*
 * Links email subscription rules to labels through documents in the Email_RuleLables collection,
 * each pairing a RuleId with a LabelId. The static constructor binds the collection once.
 * SaveRelation writes a link and GetLablesByRuleId lists the label ids of one rule. The delete
 * methods remove every link belonging to a set of rules.
 */
using System.Linq;
using System.Collections.Generic;

using MongoDB.Driver;
using MongoDB.Driver.Linq;
using MongoDB.Bson;
using MongoDB.Driver.Builders;

namespace RennoNor.MitaLix.CoreServerData
{
    public partial class SubscriptionLabelsAccess
    {
        private static MongoCollection<SubscribeLabels> dataCollection;

        static SubscriptionLabelsAccess()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<SubscribeLabels>("Email_RuleLables");
        }

        public static List<string> GetLablesByRuleId(string ruleId)
        {
            if (!string.IsNullOrEmpty(ruleId))
            {
                IQueryable<string> ids = dataCollection.AsQueryable()
                                            .Where(setting => setting.RuleId == ruleId)
                                            .Select(setting => setting.LabelId);
                if (ids != null)
                {
                    return MongoDBOP.DBToList(ids);
                }
            }
            return null;
        }

        /// <summary>
        /// Uses an unacknowledged write concern, so the call does not wait for the server and any
        /// removal error is not reported back.
        /// </summary>
        public static void DeleteRelationByRuleIdsAsync(List<string> ruleIds)
        {
            DeleteRelationByRuleIds(ruleIds, WriteConcern.Unacknowledged);
        }

        public static void SaveRelation(SubscribeLabels relate)
        {
            if (string.IsNullOrEmpty(relate._id))
            {
                relate._id = Helper.GetMongoId();
            }
            MongoDBOP.DBSave<SubscribeLabels>(dataCollection, relate);
        }

        /// <summary>
        /// Deletes the labels of these rules.
        /// </summary>
        public static void DeleteRelationByRuleIds(List<string> ruleIds, WriteConcern writeConcern)
        {
            if (ruleIds != null && ruleIds.Count > 0)
            {
                // A null write concern falls back to Acknowledged, and a null or empty id list
                // removes nothing.
                MongoDBOP.DBRemove(dataCollection, Query.In("RuleId", new BsonArray(ruleIds)), writeConcern ?? WriteConcern.Acknowledged);
            }
        }
    }
}
