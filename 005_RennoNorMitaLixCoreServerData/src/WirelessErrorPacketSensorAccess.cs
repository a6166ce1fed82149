/*
 * Persists wireless error-packet sensor readings. The static constructor binds the collection
 * once, and Save passes each entity to MongoDBOP.DBSave against that shared handle.
 */
using System.Linq.Expressions;
using RennoNor.MitaLix.CoreServerData;
using MongoDB.Driver.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 无线错包数
    /// </summary>
    public class WirelessErrorPacketSensorAccess
    {
        static MongoCollection<WirelessErrorPacketSensor> dataCollection;
        static WirelessErrorPacketSensorAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<WirelessErrorPacketSensor>("Snr_WLErrorPacket_Real");
        }

        public static void Save(WirelessErrorPacketSensor entity)
        {
            // The entity goes to DBSave as given. Unlike PortPOEStatusEntityAccess.SaveInfo, no
            // null check or _id assignment happens first.
            MongoDBOP.DBSave(dataCollection, entity);
        }
    }
}
