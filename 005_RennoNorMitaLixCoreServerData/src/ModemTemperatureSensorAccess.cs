/*
 * Only binds the Snr_ModemTemperature_Real collection, in the static constructor on first use.
 * SetDataCollection can be called again to rebind it to the current DataBaseConfig.DataBase.
 */
using MongoDB.Driver;
using MongoDB.Driver.Builders;

namespace RennoNor.MitaLix.CoreServerData
{
    public class ModemTemperatureSensorAccess
    {
        #region 数据库操作

        private static MongoCollection<ModemTemperatureSensor> dataCollection;

        static ModemTemperatureSensorAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<ModemTemperatureSensor>("Snr_ModemTemperature_Real");
        }

        #endregion
    }
}
