/*
 * Keeps email alert subscription rules in the Email_AlertSetting collection behind one static
 * collection handle, which the static constructor sets and SetDataCollection can set again. Rules
 * carry an AccountId, a WorkspaceId and an IsEnabled flag. The queries read enabled rules, the
 * rules of an account (optionally limited to one workspace), or just the ids of a workspace's
 * rules. Save, BatchSave and the delete methods write through MongoDBOP, and each delete has an
 * Async form that passes an unacknowledged write concern.
 */
using System.Linq;
using System.Collections.Generic;

using MongoDB.Driver;
using MongoDB.Driver.Linq;
using MongoDB.Bson;
using MongoDB.Driver.Builders;

namespace RennoNor.MitaLix.CoreServerData
{
    public partial class SubscriptionRulesAccess
    {
        private static MongoCollection<SubscribedRule> dataCollection;

        static SubscriptionRulesAccess()
        {
            SetDataCollection();
        }
        
        public static void SetDataCollection()
        {
            // Email Alert
            dataCollection = DataBaseConfig.DataBase.GetCollection<SubscribedRule>("Email_AlertSetting");
        }

        /// <summary>
        /// Only rules whose IsEnabled is true are returned, and disabled rules stay stored.
        /// </summary>
        public static List<SubscribedRule> GetAllValidSettings()
        {
            IQueryable<SubscribedRule> settings = dataCollection.AsQueryable().Where(setting => setting.IsEnabled == true);
            if (settings != null)
            {
                return MongoDBOP.DBToList(settings);   
            }
            return null;
        }

        /// <summary>
        /// A rule matches only when both its account and its workspace are equal to the arguments.
        /// If either id is empty, null is returned without a query.
        /// </summary>
        public static List<SubscribedRule> GetSubscriptionByAccountId(string accountId, string workspaceId)
        {
            if (!string.IsNullOrEmpty(accountId) && !string.IsNullOrEmpty(workspaceId))
            {
                IQueryable<SubscribedRule> settings = dataCollection.AsQueryable().Where(setting => setting.AccountId == accountId && setting.WorkspaceId == workspaceId);
                if (settings != null)
                {
                    return MongoDBOP.DBToList(settings); 
                }
            }
            return null;
        }
        public static List<SubscribedRule> GetSubscriptionByAccountId(string accountId)
        {
            if (!string.IsNullOrEmpty(accountId))
            {
                IQueryable<SubscribedRule> settings = dataCollection.AsQueryable().Where(setting => setting.AccountId == accountId);
                if (settings != null)
                {
                    return MongoDBOP.DBToList(settings);
                }
            }
            return null;
        }
        /// <summary>
        /// Projects each matching rule to its _id, so the list holds only id strings.
        /// </summary>
        public static List<string> GetSubscriptionIdsByWorkspaceId(string workspaceId)
        {
            if (!string.IsNullOrEmpty(workspaceId))
            {
                IQueryable<string> ids = dataCollection.AsQueryable().Where(setting => setting.WorkspaceId == workspaceId).Select(setting => setting._id);
                if (ids != null)
                {
                    return MongoDBOP.DBToList(ids); 
                }
            }
            return null;
        }
        /// <summary>
        /// Unlike Save, this assigns no _id, so each rule goes to the insert with whatever id it
        /// already has.
        /// </summary>
        public static void BatchSave(List<SubscribedRule> setlist)
        {
            MongoDBOP.DBBatchInsert<SubscribedRule>(dataCollection, setlist);
        }

        /// <summary>
        /// Returns the rule's _id, whether it was already set or generated here, so the caller can
        /// refer to a newly saved rule.
        /// </summary>
        public static string Save(SubscribedRule setting)
        {
            if (string.IsNullOrEmpty(setting._id))
            {
                setting._id = Helper.GetMongoId();
            }
            
            MongoDBOP.DBSave<SubscribedRule>(dataCollection, setting);

            return setting._id;
        }

        /// <summary>
        /// Sends the removal without waiting for server acknowledgment, so failures are not
        /// reported to the caller.
        /// </summary>
        public static void DeleteSubscriptionRulesByWorkspaceIdAsync(string workspaceId)
        {
            DeleteSubscriptionRulesByWorkspaceId(workspaceId, WriteConcern.Unacknowledged);
        }
        public static void DeleteSubscriptionRulesByAccountIdsAsync(List<string> accountId)
        {
            DeleteSubscriptionRulesByAccountIds(accountId, WriteConcern.Unacknowledged);
        }
          

        /// <summary>
        /// Deletes the rules of the workspace.
        /// </summary>
        public static void DeleteSubscriptionRulesByWorkspaceId(string workspaceId, WriteConcern writeConcern)
        {
            if (!string.IsNullOrEmpty(workspaceId))
            {
                // A null write concern falls back to Acknowledged, and an empty workspace id
                // removes nothing.
                MongoDBOP.DBRemove(dataCollection, Query.EQ("WorkspaceId", workspaceId), writeConcern ?? WriteConcern.Acknowledged);
            }
        }

        /// <summary>
        /// Deletes the rules of these accounts.
        /// </summary>
        public static void DeleteSubscriptionRulesByAccountIds(List<string> accountIds, WriteConcern writeConcern)
        {
            if (accountIds != null && accountIds.Count > 0)
            {
                // Removes every rule whose AccountId equals any of the given ids. A null or empty
                // list skips the call.
                MongoDBOP.DBRemove(dataCollection, Query.In("AccountId", new BsonArray(accountIds)), writeConcern ?? WriteConcern.Acknowledged);
            }
        }
    }
}
