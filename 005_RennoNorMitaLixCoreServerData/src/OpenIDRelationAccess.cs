/*
 * Stores and removes OpenID relation records in a MongoDB collection through static methods. The
 * static constructor binds the collection first. Save generates an id when it is empty, while
 * Update skips records without one. Both call DBSave without a write concern. Deletion goes by
 * account id.
 */
using System.Collections.Generic;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using MongoDB.Driver.Builders;

using RennoNor.MitaLix.CoreServerData.User;

namespace RennoNor.MitaLix.CoreServerData
{
    public partial class OpenIDRelationAccess
    {
        private static MongoCollection<OpenIDRelation> dataCollection;
        #region Initial Setting

        static OpenIDRelationAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// Reassigns the shared static field, so calling it again after DataBaseConfig.DataBase
        /// changes redirects every later call.
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<OpenIDRelation>("Ust_OpenIDRelation");
        }

        #endregion

        public static void Save(OpenIDRelation op)
        {
            if (op != null)
            {
                if (string.IsNullOrEmpty(op._id))
                {
                    op._id = Helper.GetMongoId();
                }
                MongoDBOP.DBSave<OpenIDRelation>(dataCollection, op);
            }
        }

        public static void Update(OpenIDRelation op)
        {
            if (op != null && !string.IsNullOrEmpty(op._id))
            {
                MongoDBOP.DBSave<OpenIDRelation>(dataCollection, op);
            }
        }

        /// <summary>
        /// Runs synchronously; it passes an unacknowledged write concern, so no server reply is
        /// awaited and remove errors are not reported.
        /// </summary>
        public static void DeleteByAccountIdAsync(List<string> accountIds)
        {
            DeleteByAccountId(accountIds, WriteConcern.Unacknowledged);
        }

        /// <summary>
        /// Deletes the OpenID links of these accounts.
        /// </summary>
        public static void DeleteByAccountId(List<string> accountIds, WriteConcern writeConcern)
        {
            // A null or empty list does nothing, so no empty In query is ever sent.
            if (accountIds != null && accountIds.Count > 0)
            {
                // Matches each record whose AccountId equals any listed id, e.g. ["a","b"] removes
                // the relations of both accounts; a null write concern falls back to Acknowledged.
                MongoDBOP.DBRemove(dataCollection, Query.In("AccountId", new BsonArray(accountIds)), writeConcern ?? WriteConcern.Acknowledged);
            }
        }
    }
}
