using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Rights of accounts in user groups, in "Usr_AccountRight".
    /// </summary>
    public class AccountRightAccess
    {
        private static MongoCollection<AccountRight> dataCollection;

        static AccountRightAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// Public so the handle can be rebound after DataBaseConfig.DataBase changes.
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<AccountRight>("Usr_AccountRight");
        }

        /// <summary>
        /// Inserts the right, or replaces the stored one with the same id; a missing id is filled in
        /// on the caller's object.
        /// </summary>
        public static void Save(AccountRight right)
        {
            if (right != null)
            {
                if (string.IsNullOrEmpty(right._id))
                {
                    right._id = Helper.GetMongoId();
                }
                MongoDBOP.DBSave(dataCollection, right);
            }
        }
    }
}
