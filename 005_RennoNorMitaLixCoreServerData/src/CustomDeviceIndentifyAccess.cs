/*
 * Keeps custom device identification models in the Dvc_CustomIndentify collection. The static
 * constructor binds the collection on first use. New models are inserted with a generated _id when
 * none is set, existing ones are saved by _id, all models can be listed without a filter, and
 * models can be removed in bulk by their OID field.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MongoDB.Driver.Builders;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using MongoDB.Bson;

namespace RennoNor.MitaLix.CoreServerData
{
    public class CustomDeviceIndentifyAccess
    {
        static CustomDeviceIndentifyAccess()
        {
            SetDataCollection();
        }

        private static MongoCollection<CustomDeviceIndentify> dataCollection;

        public static void SetDataCollection()
        {

            dataCollection = DataBaseConfig.DataBase.GetCollection<CustomDeviceIndentify>("Dvc_CustomIndentify");

        }


        /// <summary>
        /// Fills a missing _id before inserting, so a caller's object carries its id afterwards.
        /// </summary>
        public static void SaveCustomDevInfo(CustomDeviceIndentify dev)
        {
            if (dev != null)
            {
                if (string.IsNullOrEmpty(dev._id))
                {
                    dev._id = Helper.GetMongoId();
                }
                MongoDBOP.DBInsert(dataCollection, dev);
            }
        }

        /// <summary>
        /// Objects without an _id are ignored, so this cannot create an id for a new model.
        /// </summary>
        public static void UpdateCustomDevInfo(CustomDeviceIndentify dev)
        {
            if (dev != null && !string.IsNullOrEmpty(dev._id))
            {
                MongoDBOP.DBSave(dataCollection, dev);
            }
        }

        public static List<CustomDeviceIndentify> GetAllCustomDevModels()
        {
            var query = dataCollection.AsQueryable<CustomDeviceIndentify>();
            return MongoDBOP.DBToList(query);
        }

        /// <summary>
        /// Deletes the custom models with these OIDs.
        /// </summary>
        public static void DeleteByOIDs(List<string> oids)
        {
            // A null or empty list skips the call; otherwise the single query matches the OID
            // field against every listed value.
            if (oids != null && oids.Any())
            {
                MongoDBOP.DBRemove(dataCollection, Query.In("OID", new BsonArray(oids)));
            }
        }
    }
}
