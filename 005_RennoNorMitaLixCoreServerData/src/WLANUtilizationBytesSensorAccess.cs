/*
 * Binds the WLAN byte-utilization sensor collection handle when the type is first used.
 * SetDataCollection is public, so the static field can be re-pointed later, but nothing here reads
 * or writes through it.
 */
using System.Linq.Expressions;
using RennoNor.MitaLix.CoreServerData;
using MongoDB.Driver.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
namespace RennoNor.MitaLix.CoreServerData
{
    public class WLANUtilizationBytesSensorAccess
    {
        static MongoCollection<WLANUtilizationBytesSensor> dataCollection;
        static WLANUtilizationBytesSensorAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<WLANUtilizationBytesSensor>("Snr_WLANByte_Real");
        }

    }
}
