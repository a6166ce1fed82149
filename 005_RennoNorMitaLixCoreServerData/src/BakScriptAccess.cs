/*
 * Inserts and removes BakScript records in the Tsk_BakScript collection. The static constructor
 * binds the shared collection field before first use, and SetDataCollection rebinds it from
 * DataBaseConfig.DataBase whenever it is called.
 */
using RennoNor.MitaLix.Common;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;
using MongoDB.Driver.Linq;
using RennoNor.MitaLix.CoreServerData;
using System.Linq.Expressions;
using RennoNor.MitaLix.Common.Tools;
using System.Collections.Generic;

namespace RennoNor.MitaLix.CoreServerData
{
    public partial class BakScriptAccess
    {
        private static MongoCollection<BakScript> dataCollection;

        static BakScriptAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<BakScript>("Tsk_BakScript");
        }

        public static bool SaveBakScript(BakScript profile)
        {
            if (profile != null)
            {
                // An empty id gets a fresh one before the insert, and the caller's object keeps
                // it.
                if (string.IsNullOrEmpty(profile._id))
                {
                    profile._id = Helper.GetMongoId();
                }

                WriteConcernResult result = MongoDBOP.DBInsert<BakScript>(dataCollection, profile);

                if (result != null)
                {
                    // A null profile and a null result both give false.
                    return result.Ok;
                }
            }

            return false;
        }

        public static void DeleteBakScriptAsync(string profileID)
        {
            // The write is unacknowledged, so the call returns without waiting for the server;
            // despite the name, no Task is involved.
            DeleteBakScript(profileID, WriteConcern.Unacknowledged);
        }

        /// <summary>
        /// Deletes the script stored under the profile's id.
        /// </summary>
        public static void DeleteBakScript(string profileID, WriteConcern writeConcern)
        {
            if (!string.IsNullOrEmpty(profileID))
            {
                // A null or empty id removes nothing, and a null write concern falls back to
                // Acknowledged.
                MongoDBOP.DBRemove(dataCollection, Query.EQ("_id", profileID), writeConcern ?? WriteConcern.Acknowledged);
            }
        }
    }
}
