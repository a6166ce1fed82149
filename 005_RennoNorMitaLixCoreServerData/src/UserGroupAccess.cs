using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// User groups (workspaces), in "Usr_UserGroup".
    /// </summary>
    public class UserGroupAccess
    {
        private static MongoCollection<UserGroup> dataCollection;

        static UserGroupAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// Public so the handle can be rebound after DataBaseConfig.DataBase changes.
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<UserGroup>("Usr_UserGroup");
        }

        /// <summary>
        /// Inserts the group, or replaces the stored one with the same id; a missing id is filled in
        /// on the caller's object.
        /// </summary>
        public static void Save(UserGroup group)
        {
            if (group != null)
            {
                if (string.IsNullOrEmpty(group._id))
                {
                    group._id = Helper.GetMongoId();
                }
                MongoDBOP.DBSave(dataCollection, group);
            }
        }

        /// <summary>
        /// Id of the "admin" group that Helper.CreateAdmin makes; null when there is none.
        /// </summary>
        public static string GetAdminGroupId()
        {
            IQueryable<string> query = from g in dataCollection.AsQueryable<UserGroup>()
                                       where g.Name == "admin"
                                       select g._id;
            List<string> ids = MongoDBOP.DBToList(query);
            return ids != null ? ids.FirstOrDefault() : null;
        }
    }
}
