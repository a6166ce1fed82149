using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Device templates (identify, command, profile, ...), in "Bas_Template".
    /// </summary>
    public class TemplateAccess
    {
        private static MongoCollection<Template> dataCollection;

        static TemplateAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// Public so the handle can be rebound after DataBaseConfig.DataBase changes.
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<Template>("Bas_Template");
        }

        /// <summary>
        /// Content of the first template of the category with this label; null when there is
        /// none.
        /// </summary>
        public static string GetTemplateContentByLabel(TemplateCategory category, string label)
        {
            IQueryable<string> query = from t in dataCollection.AsQueryable<Template>()
                                       where t.Category == category && t.Label == label
                                       select t.Content;
            List<string> contents = MongoDBOP.DBToList(query);
            return contents != null ? contents.FirstOrDefault() : null;
        }

        /// <summary>
        /// The templates of the category with this label: template id to content.
        /// </summary>
        public static Dictionary<string, string> GetTemplateByCategory(TemplateCategory category, string label)
        {
            IQueryable<Template> query = from t in dataCollection.AsQueryable<Template>()
                                         where t.Category == category && t.Label == label
                                         select t;
            List<Template> templates = MongoDBOP.DBToList(query);
            return templates != null ? templates.ToDictionary(t => t._id, t => t.Content) : null;
        }

        /// <summary>
        /// Null for a null list.
        /// </summary>
        public static List<Template> GetTemplatesByIds(List<string> ids)
        {
            if (ids == null)
            {
                return null;
            }
            IQueryable<Template> query = from t in dataCollection.AsQueryable<Template>()
                                         where ids.Contains(t._id)
                                         select t;
            return MongoDBOP.DBToList(query);
        }

        /// <summary>
        /// Stores a template, replacing the one of the same id; a new one gets an id.
        /// </summary>
        public static void SaveTemplate(Template template)
        {
            if (string.IsNullOrEmpty(template._id))
            {
                template._id = Helper.GetMongoId();
            }
            MongoDBOP.DBSave(dataCollection, template);
        }

        /// <summary>
        /// The versions of all templates the probes load, in template id order, so that any
        /// changed version changes the sequence.
        /// </summary>
        public static List<string> GetProbeTemplateVersions()
        {
            List<Template> templates = MongoDBOP.DBToList(dataCollection.AsQueryable<Template>());
            return templates != null ? templates.OrderBy(t => t._id, System.StringComparer.Ordinal).Select(t => t.Version).ToList() : null;
        }
    }
}
