/*
 * Inserts TrapUsrGrpRelation records into the Snr_R_Trap_UsrGrp collection. Here the static
 * constructor binds the collection directly, and there is no SetDataCollection, so the binding
 * cannot be refreshed after first use. [Obsolete] makes the compiler warn at each use.
 */
using System;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson;
using RennoNor.MitaLix.Common;
using RennoNor.MitaLix.Common.Tools;
using RennoNor.MitaLix.CoreServerData;

namespace RennoNor.MitaLix.CoreServerData
{
    [Obsolete]
    public class TrapUsrGrpRelationAccess
    {
        private static MongoCollection<TrapUsrGrpRelation> dataCollection;

        static TrapUsrGrpRelationAccess()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<TrapUsrGrpRelation>("Snr_R_Trap_UsrGrp");
        }

        public static void Save(TrapUsrGrpRelation rela)
        {
            if (rela != null)
            {
                // An empty id is filled before the insert, and the caller's object keeps it.
                if (string.IsNullOrEmpty(rela._id))
                {
                    rela._id = Helper.GetMongoId();
                }

                MongoDBOP.DBInsert<TrapUsrGrpRelation>(dataCollection, rela);
            }
        }
    }
}
