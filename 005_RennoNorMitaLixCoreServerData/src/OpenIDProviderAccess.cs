/*
 * Stores and reads OpenID provider records in a MongoDB collection through static methods. The
 * static constructor binds the collection before any method runs. Save assigns a generated id when
 * the id is missing, while Update writes only records that already have one. Both pass an
 * unacknowledged write concern, so the caller gets no confirmation and no server error.
 */
using System.Linq;
using System.Collections.Generic;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using MongoDB.Driver.Builders;

namespace RennoNor.MitaLix.CoreServerData
{
    public class OpenIDProviderAccess
    {
        private static MongoCollection<OpenIDProvider> dataCollection;
        #region Initial Setting

        static OpenIDProviderAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// Reads DataBaseConfig.DataBase at call time, so calling it again points every later call
        /// at whatever database is current then.
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<OpenIDProvider>("Usr_OpenIDProvider");
        }

        #endregion

        public static void Save(OpenIDProvider openIDProvider)
        {
            if (openIDProvider != null)
            {
                if (string.IsNullOrEmpty(openIDProvider._id))
                {
                    openIDProvider._id = Helper.GetMongoId();
                }
                MongoDBOP.DBSave<OpenIDProvider>(dataCollection, openIDProvider, WriteConcern.Unacknowledged);
            }
        }

        public static void Update(OpenIDProvider openIDProvider)
        {
            // No id is generated here, so a record with a null or empty _id is silently skipped
            // instead of being inserted.
            if (openIDProvider != null && !string.IsNullOrEmpty(openIDProvider._id))
            {
                MongoDBOP.DBSave<OpenIDProvider>(dataCollection, openIDProvider, WriteConcern.Unacknowledged);
            }
        }

        /// <summary>
        /// Loads the whole collection with no filter or paging.
        /// </summary>
        public static List<OpenIDProvider> GetAllOpenIDProvider()
        {
            return MongoDBOP.DBToList<OpenIDProvider>(dataCollection.AsQueryable<OpenIDProvider>());
        }
    }
}
