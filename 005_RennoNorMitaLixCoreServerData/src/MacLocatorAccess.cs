/*
 * Static access to the MacLocator collection: the type initializer binds the collection once,
 * batch saves assign missing ids before inserting, and both searches pass the shared collection to
 * a MongoSearch object.
 */
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson;
using MongoDB.Driver;

namespace RennoNor.MitaLix.CoreServerData
{
    public class MacLocatorAccess
    {
        private static MongoCollection<MacLocator> dataCollection;

        static MacLocatorAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// Public so the collection can be rebound, for example after DataBaseConfig.DataBase
        /// points to another database.
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<MacLocator>("Snr_MacLocator");
        }

        public static void SaveBatch(List<MacLocator> list)
        {
            // A null or empty list returns without touching the database.
            if (list != null && list.Any())
            {
                foreach (var item in list)
                {
                    // Ids are written into the caller's objects, so the caller sees the assigned
                    // keys after the call.
                    if (string.IsNullOrEmpty(item._id))
                    {
                        item._id = Helper.GetMongoId();
                    }
                }
                MongoDBOP.DBBatchInsert(dataCollection, list);
            }
        }

		/// <summary>
		/// The page is passed by ref so the search can update it.
		/// </summary>
		public static List<MacLocator> Search(MongoSearch search, ref MongoPage page)
		{
			return search.Search(dataCollection, ref page);
		}

		public static List<MacLocator> Search(MongoSearch search, IMongoFields fields = null)
		{
			return search.SearchList(dataCollection, fields);
		}
	}
}
