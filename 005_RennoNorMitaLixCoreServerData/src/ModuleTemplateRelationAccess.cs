/*
 * Stores relations pairing a DevOID with a TemplateId in the Bas_R_Module_Template collection.
 * Lookups are answered from a static in-memory list of every relation, which GetAllRelations loads
 * from the database on first use. SaveRelation and SaveBatch set that list to null after
 * inserting, so the next lookup reads the collection again. Every query method except
 * GetTemplateIdsByOidTool filters the cached list in memory, while that one queries the collection
 * directly. Lookups given a null or empty key return false or null rather than an empty result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    public class ModuleTemplateRelationAccess
    {
        private static MongoDB.Driver.MongoCollection<ModuleTemplateRelation> dataCollection;
        /// <summary>
        /// This is the cached copy of every relation. It is null until first loaded and again after
        /// a save, and an empty list is also treated as not loaded.
        /// </summary>
        private static List<ModuleTemplateRelation> caches = null;

        static ModuleTemplateRelationAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection =
                DataBaseConfig.DataBase.GetCollection<ModuleTemplateRelation>("Bas_R_Module_Template");
        }

        /// <summary>
        /// 保存设备与模板的关系
        /// </summary>
        /// <param name="relation"></param>
        public static void SaveRelation(ModuleTemplateRelation relation)
        {
            if (relation != null)
            {
                // Only a relation without an id gets a new Mongo id; a relation that already has
                // one is inserted with it.
                if (string.IsNullOrEmpty(relation._id))
                {
                    relation._id = Helper.GetMongoId();
                }
                // Unacknowledged insert; the cache is dropped so the next lookup reloads it
                // and sees this relation.
                MongoDBOP.DBInsert(dataCollection, relation, MongoDB.Driver.WriteConcern.Unacknowledged);
                caches = null;
            }
        }

        /// <summary>
        /// 批量保存设备与模板的关系
        /// </summary>
        /// <param name="relations"></param>
        public static void SaveBatch(List<ModuleTemplateRelation> relations)
        {
            if (relations != null && relations.Any())
            {
                // The cache is dropped here too so the next lookup reloads it; an empty or null
                // list writes nothing.
                MongoDBOP.DBBatchInsert(dataCollection, relations, MongoDB.Driver.WriteConcern.Unacknowledged);
                caches = null;
            }
        }

        #region public or internel method
        /// <summary>
        /// Returns true when devOId is related to any template whose id is a key of the
        /// Profile-category dictionary for FwNextBootImg. When no such template exists or devOId is
        /// empty, the relation list is never read and the result is false.
        /// </summary>
        public static bool GetFwNextBootImg(string devOId)
        {
            Dictionary<string, string> dic = TemplateAccess.GetTemplateByCategory(TemplateCategory.Profile, "FwNextBootImg");
            List<string> templateIds = null;
            if (dic != null && dic.Any())
            {
                templateIds = dic.Keys.ToList();
            }
            if (templateIds != null && templateIds.Any() && !string.IsNullOrEmpty(devOId))
            {
                List<ModuleTemplateRelation> relations = GetAllRelations();
                var count = relations.Where(rel => rel.DevOID == devOId && templateIds.Contains(rel.TemplateId)).Count();
                return count > 0;
            }

            return false;
        }

        /// <summary>
        /// 是否存在某个模板id和module之间的对应关系
        /// </summary>
        /// <param name="templateId"></param>
        /// <param name="module"></param>
        /// <returns></returns>
        public static bool ExistRelation(string templateId, string module)
        {
            // The module argument is compared against DevOID, so this checks for one DevOID and
            // TemplateId pair in the cached list.
            if (!string.IsNullOrEmpty(templateId) && !string.IsNullOrEmpty(module))
            {
                List<ModuleTemplateRelation> relations = GetAllRelations();
                var count = relations.Where(rel => rel.DevOID == module && rel.TemplateId == templateId).Count();
                return count > 0;
            }

            return false;
        }

        /// <summary>
        /// 通过oid获取模板集合
        /// </summary>
        /// <param name="devOid"></param>
        /// <returns></returns>
        public static List<string> GetTemplateIdsByOid(string devOid)
        {
            if (!string.IsNullOrEmpty(devOid))
            {
                var rels = GetAllRelations().Where(relation => relation.DevOID == devOid).Select(relation => relation.TemplateId);
                return rels.ToList();
            }

            return null;
        }

        /// <summary>
        /// 通过oid获取模板集合
        /// </summary>
        /// <param name="devOid"></param>
        /// <returns></returns>
        public static List<string> GetTemplateIdsByOidTool(string devOid)
        {
            if (!string.IsNullOrEmpty(devOid))
            {
                // This skips the cache and queries the collection, so it can return relations that
                // the cached list has not loaded.
                var rels = dataCollection.AsQueryable().Where(relation => relation.DevOID == devOid).Select(relation => relation.TemplateId);
                return MongoDBOP.DBToList(rels);
            }

            return null;
        }

        /// <summary>
        /// 通过oid获取与模板的字典（需要分组）
        /// key:oid  value:templateId 集合
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, List<string>> GetTemplateIdsGroupByOid()
        {
            var rels = GetAllRelations().Select(relation => new { tid = relation.TemplateId, oid = relation.DevOID });
            var ss = rels.ToList();
            // When there are no relations the result is null instead of an empty dictionary. For
            // example, relations (A,t1), (A,t2) and (B,t1) give {A: [t1, t2], B: [t1]}.
            if (ss != null && ss.Any())
            {
                return ss.GroupBy(g => g.oid).ToDictionary(g => g.Key, g => g.Select(t => t.tid).ToList());
            }
            return null;
        }

        /// <summary>
        /// 通过TemplateId获取模块(OID)集合
        /// </summary>
        /// <param name="templateId"></param>
        /// <returns></returns>
        public static List<string> GetModulesByTemplateId(string templateId)
        {
            if (!string.IsNullOrEmpty(templateId))
            {
                var rels = GetAllRelations().Where(relation => relation.TemplateId == templateId).Select(relation => relation.DevOID);
                return rels.ToList();
            }
            return null;
        }

        /// <summary>
        /// 通过模板集合获取相应的设备(OID)集合
        /// </summary>
        /// <param name="tmpIds"></param>
        /// <returns></returns>
        public static Dictionary<string, List<string>> GetModulesDicByTmpIds(List<string> tmpIds)
        {
            if (tmpIds != null && tmpIds.Any())
            {
                // Matching relations are grouped by TemplateId, and a requested id with no
                // relation gets no key. For example, tmpIds [t1, t9] with relations (A,t1) and
                // (B,t1) give only {t1: [A, B]}.
                return GetAllRelations()
                    .Where(t => tmpIds.Contains(t.TemplateId))
                    .GroupBy(t => t.TemplateId)
                    .ToDictionary(k => k.Key, k => k.Select(t => t.DevOID).ToList());
            }

            return null;
        }

        /// <summary>
        /// 获取所有relations
        /// </summary>
        /// <returns></returns>
        public static List<ModuleTemplateRelation> GetAllRelations()
        {
            List<ModuleTemplateRelation> list = caches;
            // An empty cached list also forces a reload, so while the collection is empty every
            // call queries the database.
            if (list == null || list.Any() == false)
            {
                // The loaded list is stored in the static field and returned through the local. A
                // concurrent reset of caches therefore cannot make this call return null.
                caches = list = MongoDBOP.DBToList(MongoDBOP.DBFindAll(dataCollection));
            }
            return list;
        }
        #endregion
    }
}
