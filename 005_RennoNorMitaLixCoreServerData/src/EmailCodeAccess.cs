/*
 * Persists EmailCode records to the Snr_EmailCode MongoDB collection, which the static constructor
 * binds once before any Save call.
 */
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    public class EmailCodeAccess
    {
        private static MongoCollection<EmailCode> dataCollection;
      
        public const string AdminName = "admin";
        static EmailCodeAccess()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<EmailCode>("Snr_EmailCode");
        }

        public static void Save(EmailCode emailCode)
        {
            if (emailCode != null)
            {
                // A missing or empty id is replaced with a new Mongo id before saving, and a null
                // emailCode is ignored.
                if (string.IsNullOrEmpty(emailCode._id))
                {
                    emailCode._id = Helper.GetMongoId();
                }
                MongoDBOP.DBSave<EmailCode>(dataCollection, emailCode);
            }
        }
    }
}
