using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Which devices each topology of a user group holds.
    /// </summary>
    public class TopoDevRelationAccess
    {
        private static MongoCollection<TopoDevRelation> dataCollection;

        static TopoDevRelationAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// Public so the handle can be rebound after DataBaseConfig.DataBase changes.
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<TopoDevRelation>(TableName.TopoDevRelation_Monitor);
        }

        public static void SaveTopoDevRelations(List<TopoDevRelation> relations)
        {
            if (relations != null && relations.Any())
            {
                MongoDBOP.DBBatchInsert(dataCollection, relations);
            }
        }
    }
}
