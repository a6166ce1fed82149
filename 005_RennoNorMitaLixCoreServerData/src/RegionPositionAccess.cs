/*
 * Inserts region position records into the Dsh_RegionPosition collection, which the static
 * constructor binds before first use.
 */
using MongoDB.Driver;
using System.Collections.Generic;
using System.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    public class RegionPositionAccess
    {

        static MongoCollection<RegionPosition> dataCollection;
        static RegionPositionAccess()
        {
            SetDataCollection();
        }
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<RegionPosition>("Dsh_RegionPosition");
        }



        public static void Save(List<RegionPosition> positions)
        {
            // A null or empty list does nothing.
            if (positions != null && positions.Any())
            {
                foreach (var item in positions)
                {
                    // Any id the item already had is overwritten, so saving the same list twice
                    // inserts new documents.
                    item._id = Helper.GetMongoId();
                    MongoDBOP.DBInsert(dataCollection, item);
                }
            }
        }

    }
}
