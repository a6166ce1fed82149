using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// User accounts, in "Usr_Account".
    /// </summary>
    public class UserAccountAccess
    {
        private static MongoCollection<UserAccount> dataCollection;

        static UserAccountAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// Public so the handle can be rebound after DataBaseConfig.DataBase changes.
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<UserAccount>("Usr_Account");
        }

        /// <summary>
        /// Inserts the account, or replaces the stored one with the same id; a missing id is filled in
        /// on the caller's object.
        /// </summary>
        public static void Save(UserAccount account)
        {
            if (account != null)
            {
                if (string.IsNullOrEmpty(account._id))
                {
                    account._id = Helper.GetMongoId();
                }
                MongoDBOP.DBSave(dataCollection, account);
            }
        }
    }
}
