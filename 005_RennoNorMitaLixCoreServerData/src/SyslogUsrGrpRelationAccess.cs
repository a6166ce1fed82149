/*
 * Inserts SyslogUsrGrpRelation records into the Snr_R_Syslog_UsrGrp collection. The static
 * constructor binds the collection, and SetDataCollection rebinds it from DataBaseConfig.DataBase.
 * Save returns nothing, so the caller never sees the insert result.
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
    public class SyslogUsrGrpRelationAccess
    {
        private static MongoCollection<SyslogUsrGrpRelation> dataCollection;

        static SyslogUsrGrpRelationAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<SyslogUsrGrpRelation>("Snr_R_Syslog_UsrGrp");
        }

        public static void Save(SyslogUsrGrpRelation rela)
        {
            if (rela != null)
            {
                // An empty id gets a fresh one before the insert, and the caller's object keeps
                // it.
                if (string.IsNullOrEmpty(rela._id))
                {
                    rela._id = Helper.GetMongoId();
                }

                MongoDBOP.DBInsert<SyslogUsrGrpRelation>(dataCollection, rela);
            }
        }
    }
}
