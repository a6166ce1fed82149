/*
 * Binds the static PingSensor collection "Snr_Ping_Real" on first use, and SetDataCollection
 * rebinds it. The class declares no read or write methods.
 */
using MongoDB.Driver;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// PingSensor数据访问对象
    /// </summary>
    public class PingSensorAccess
    {
        /// <summary>
        /// 类型为PingSensor的集合
        /// </summary>
        private static MongoCollection<PingSensor> dataCollection;

        static PingSensorAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// 设置PingSensorAccess类中所使用的dataCollection对象.
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<PingSensor>("Snr_Ping_Real");
        }
    }
}
