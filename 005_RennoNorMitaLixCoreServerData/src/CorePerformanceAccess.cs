/*
 * Stores CorePerformance records in the "Cor_Performance_Real" collection. The static constructor
 * binds the collection once, and SetDataCollection rebinds it from whatever
 * DataBaseConfig.DataBase returns when called again.
 */
using MongoDB.Driver;
using MongoDB.Driver.Builders;

namespace RennoNor.MitaLix.CoreServerData
{
    public class CorePerformanceAccess
    {
        static MongoCollection<CorePerformance> dataCollection;

        static CorePerformanceAccess()
        {
            SetDataCollection();
        }
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<CorePerformance>("Cor_Performance_Real");
        }

        public static void Save(CorePerformance performance)
        {
            if (performance != null)
            {
                // A null record is ignored, and a record without an id gets one from
                // Helper.GetMongoId before the insert, so the caller can read the new id back from
                // the object.
                if (string.IsNullOrEmpty(performance._id))
                {
                    performance._id = Helper.GetMongoId();
                }
                MongoDBOP.DBInsert(dataCollection, performance);
            }
        }                
    }
}
