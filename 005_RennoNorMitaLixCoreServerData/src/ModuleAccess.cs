/*
 * Stores and reads module documents in the Bas_Module MongoDB collection through one static
 * collection handle. The static constructor binds that handle on first use, and SetDataCollection
 * can rebind it later.
 */
namespace RennoNor.MitaLix.CoreServerData
{
    using MongoDB.Driver;
    using MongoDB.Driver.Linq;
    using System.Collections.Generic;
    using System.Linq;

    public partial class ModuleAccess
    {
        private static MongoCollection<Module> dataCollection;

        static ModuleAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<Module>("Bas_Module");
        }

        /// <summary>
        /// Ignores a null module or one without an id. Otherwise it looks the id up, inserts the
        /// module when absent and saves over the stored document when present.
        /// </summary>
        public static void SaveOrUpdate(Module module)
        {
            if ((module != null) && !string.IsNullOrEmpty(module._id))
            {
                Module moduleByOid = GetModuleByOid(module._id);
                if (moduleByOid == null)
                {
                    if (string.IsNullOrEmpty(module._id))
                    {
                        module._id = Helper.GetMongoId();
                    }
                    MongoDBOP.DBInsert<Module>(dataCollection, module);
                }
                else
                {
                    MongoDBOP.DBSave<Module>(dataCollection, module);
                }
            }
        }

        /// <summary>
        /// Returns every module in the collection, in the order the query yields them.
        /// </summary>
        public static List<Module> GetAllModule()
        {
            return MongoDBOP.DBToList<Module>(dataCollection.AsQueryable<Module>());
        }

        /// <summary>
        /// The module stored under the OID (its id); null when there is none.
        /// </summary>
        public static Module GetModuleByOid(string oid)
        {
            List<Module> modules = MongoDBOP.DBToList<Module>(dataCollection.AsQueryable<Module>().Where(m => m._id == oid));
            return modules != null ? modules.FirstOrDefault() : null;
        }
    }
}
