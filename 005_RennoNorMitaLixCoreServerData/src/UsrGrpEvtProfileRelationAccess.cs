/*
 * Static access to links between user groups and event profiles in Usr_R_EvtPro_UserGroup, through
 * one collection bound by the static constructor. Links are inserted one at a time, read as the
 * EPF ids of a user group, and removed by EPF id, either waiting for acknowledgement or not.
 */
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver.Builders;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    public partial class UsrGrpEvtProfileRelationAccess
    {
        static MongoCollection<UsrGrpEvtProfileRelation> dataCollection;

        static UsrGrpEvtProfileRelationAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<UsrGrpEvtProfileRelation>("Usr_R_EvtPro_UserGroup");
        }

        public static void Save(UsrGrpEvtProfileRelation rela)
        {
            if (rela != null)
            {
                if (string.IsNullOrEmpty(rela._id))
                    rela._id = Helper.GetMongoId();
                MongoDBOP.DBInsert<UsrGrpEvtProfileRelation>(dataCollection, rela);
            }
        }

        public static List<string> GetEPFIdsByUsrGrpId(string usrGrpId)
        {
            if (!string.IsNullOrEmpty(usrGrpId))
            {
                // Projects only EPFId with no Distinct, so a repeated link repeats the id.
                var query = dataCollection.AsQueryable().Where(rela => rela.UsrGrpId == usrGrpId).Select(rela => rela.EPFId);
                return MongoDBOP.DBToList<string>(query);
            }

            // Null for a null or empty usrGrpId.
            return null;
        }

        public static void DeleteByEPFIdAsync(string epfId)
        {
            // Unacknowledged: returns without waiting for the server, so failures go unreported.
            DeleteByEPFId(epfId, WriteConcern.Unacknowledged);
        }

        /// <summary>
        /// Deletes the user group relations of the event profile.
        /// </summary>
        public static void DeleteByEPFId(string epfId, WriteConcern writeConcern)
        {
            if (!string.IsNullOrEmpty(epfId))
            {
                // A null write concern falls back to Acknowledged.
                MongoDBOP.DBRemove(dataCollection, Query.EQ("EPFId", epfId), writeConcern ?? WriteConcern.Acknowledged);
            }
        }
    }
}
