/*
 * Reads and writes firmware records in the Mongo collection Tsk_Firmware through MongoDBOP
 * helpers. The static constructor sets the collection handle once, and SetDataCollection can
 * rebind it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using RennoNor.MitaLix.Common.Tools;
using MongoDB.Driver.Builders;

namespace RennoNor.MitaLix.CoreServerData
{
    public class FirmwareAccess
    {
        static MongoCollection<Firmware> dataCollection = null;
        static FirmwareAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<Firmware>("Tsk_Firmware");
        }

        public static void Save(Firmware fw)
        {
            if (fw != null)
            {
                if (String.IsNullOrEmpty(fw._id))
                    fw._id = Helper.GetMongoId();
                // CreateTime is reset to the current universal time on every Save, even when the
                // record already had an _id.
                fw.CreateTime = CommonUtils.GetUniversalTime();
                MongoDBOP.DBSave(dataCollection, fw);
            }
        }

        public static void Update(Firmware favourite)
        {
            if (!String.IsNullOrEmpty(favourite._id))
                MongoDBOP.DBSave(dataCollection, favourite);
        }

        public static List<Firmware> GetAllFirmware()
        {
            return MongoDBOP.DBToList<Firmware>(dataCollection.AsQueryable());
        }

        /// <summary>
        /// Maps a firmware record to a FileStoreInfo, using FileName as Id and Version as Name; a
        /// null input gives null.
        /// </summary>
        private static FileStoreInfo GetFileStoreInfo(Firmware fw)
        {
            if (fw != null)
            {
                return new FileStoreInfo()
                {
                    Id = fw.FileName,
                    Name = fw.Version
                };
            }
            return null;
        }

        public static List<string> GetOIDHasFM()
        {
            // Loads the whole collection, then keeps one entry per distinct OID; returns null when
            // no firmware records exist.
            var fwList = MongoDBOP.DBToList<Firmware>(dataCollection.AsQueryable());
            if (fwList != null && fwList.Count > 0)
            {
                var oidList = fwList.GroupBy(d => d.OID).Select(k => k.Key);
                return oidList.ToList();
            }
            return null;
        }
    }
}
