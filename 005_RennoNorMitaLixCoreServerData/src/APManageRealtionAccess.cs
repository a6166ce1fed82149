/*
 * Reads and writes switch-to-AP management relations in the "Dvc_APManage" collection. The static
 * constructor binds the shared static collection field before first use, and SetDataCollection can
 * rebind it later; every query and save goes through that field. GetSwitchIdDirectlyMngAP builds
 * on GetSwitchDirectlyMngRelation and reduces the matched relation to its SwitchId.
 */
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Driver.Linq;
using System.Collections.Generic;
using System.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    public partial class APManageRealtionAccess
    {
        #region Others Method
        private static object lockObj = new object();
        private static MongoCollection<APManageRealtion> dataCollection;
        static APManageRealtionAccess()
        {
            SetDataCollection();
        }
        public static void SetDataCollection()
        {
            // The field is static, so rebinding it changes the collection for every later call on
            // this class.
            dataCollection = DataBaseConfig.DataBase.GetCollection<APManageRealtion>("Dvc_APManage");
        }
        /// <summary>
        /// 获取受控ap的switchId
        /// </summary>
        public static string GetSwitchIdDirectlyMngAP(string apId)
        {
            // A null or empty apId returns null without querying, and so does an AP that has no
            // directly-managing relation.
            if (!string.IsNullOrEmpty(apId))
            {
                var manageRealation = GetSwitchDirectlyMngRelation(apId);
                if (manageRealation != null)
                {
                    return manageRealation.SwitchId;
                }
            }

            return null;
        }
        #endregion

        /// <summary>
        /// The relation through which a switch manages the AP directly; null when there is none.
        /// </summary>
        public static APManageRealtion GetSwitchDirectlyMngRelation(string apId)
        {
            // Only relations with DirectlyMng set match, so relations where the switch does not
            // manage the AP directly are ignored.
            IQueryable<APManageRealtion> query = from r in dataCollection.AsQueryable<APManageRealtion>()
                                                 where r.APId == apId && r.DirectlyMng
                                                 select r;
            List<APManageRealtion> relations = MongoDBOP.DBToList(query);
            // A null list from DBToList is treated like no match. If several relations match, the
            // first one in returned order is used.
            return relations != null ? relations.FirstOrDefault() : null;
        }

        /// <summary>
        /// Saves a switch-AP relation; a missing _id is given a new one.
        /// </summary>
        public static void Save(APManageRealtion relation)
        {
            // An existing _id is kept as it is, and only a null or empty one gets a new id.
            if (string.IsNullOrEmpty(relation._id))
            {
                relation._id = Helper.GetMongoId();
            }
            MongoDBOP.DBSave<APManageRealtion>(dataCollection, relation);
        }
    }
}
