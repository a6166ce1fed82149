/*
 * Stores and reads device-to-user-group relations in the "Usr_R_Device_UserGroup" collection. The
 * static constructor binds the shared static collection before any member runs, and
 * SetDataCollection rebinds it to whatever DataBaseConfig.DataBase returns at that moment. Single
 * saves fill in a missing id before inserting. The two lookups each filter on one side of the
 * relation and return the ids on the other side.
 */
using System.Collections.Generic;
using System.Linq;

using MongoDB.Driver;
using MongoDB.Driver.Linq;
using System.Linq.Expressions;
using MongoDB.Bson;
using RennoNor.MitaLix.Common.Tools;
using MongoDB.Driver.Builders;

namespace RennoNor.MitaLix.CoreServerData
{
    public class DevUsrGrpRelationAccess
    {
        /// <summary>
        /// Shared by every method of this class; it stays null until SetDataCollection has run.
        /// </summary>
        private static MongoCollection<DevUsrGrpRelation> dataCollection = null;

        static DevUsrGrpRelationAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<DevUsrGrpRelation>("Usr_R_Device_UserGroup");
        }

        /// <summary>
        /// 保存设备用户组关系
        /// </summary>
        /// <param name="rela"></param>
        public static void Save(DevUsrGrpRelation rela)
        {
            if (rela != null)
            {
                // Only a null or empty id is replaced, so a caller-chosen id is kept as is.
                if (string.IsNullOrEmpty(rela._id))
                {
                    rela._id = Helper.GetMongoId();
                }

                MongoDBOP.DBInsert<DevUsrGrpRelation>(dataCollection, rela);
            }
        }

        /// <summary>
        /// 批量保存设备用户组关系
        /// </summary>
        /// <param name="rels"></param>
        public static void SaveBatch(List<DevUsrGrpRelation> rels)
        {
            if (rels != null && rels.Any())
            {
                // Unacknowledged means the call returns without waiting for the server to confirm,
                // so a failed batch insert is not reported here; unlike Save, no missing _id is
                // filled in for these items.
                MongoDBOP.DBBatchInsert(dataCollection, rels, WriteConcern.Unacknowledged);
            }
        }

        /// <summary>
        /// 根据设备ID获取所拥有用户组ID列表
        /// </summary>
        /// <param name="devId"></param>
        /// <returns></returns>
        public static List<string> GetUsrGrpIdsByDevId(string devId)
        {
            if (!string.IsNullOrEmpty(devId))
            {
                var table = dataCollection.AsQueryable();
                // A device stored with the same group twice yields that group id twice, since no
                // distinct step is applied.
                var datas = table.Where(rela => rela.DevId == devId)
                                  .Select(rela => rela.UsrGrpId);
                return MongoDBOP.DBToList(datas);
            }
            // Null, not an empty list, for a null or empty id, so callers must handle both null
            // and an empty result.
            return null;
        }

        /// <summary>
        /// 根据用户组ID获取所拥有设备ID列表
        /// </summary>
        /// <param name="usrGrpId"></param>
        /// <returns></returns>
        public static List<string> GetDevIdsByUsrGrpId(string usrGrpId)
        {
            if (!string.IsNullOrEmpty(usrGrpId))
            {
                var table = dataCollection.AsQueryable();
                var datas = table.Where(rela => rela.UsrGrpId == usrGrpId)
                                  .Select(rela => rela.DevId);
                return MongoDBOP.DBToList(datas);
            }
            // Same null contract as GetUsrGrpIdsByDevId for a missing group id.
            return null;
        }

    }
}
