/*
 * Only binds a memory-free sensor collection handle: the static constructor calls
 * SetDataCollection before the type is first used, and no query or write members are defined here.
 */
using System.Linq.Expressions;
using MongoDB.Driver.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
namespace RennoNor.MitaLix.CoreServerData
{
    public class MemoryFreeRealSensorAccess
    {
        static MongoCollection<MemoryFreeRealSensor> dataCollection;
        static MemoryFreeRealSensorAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<MemoryFreeRealSensor>("Snr_MemoryFree_Real");
        }
    }
}
