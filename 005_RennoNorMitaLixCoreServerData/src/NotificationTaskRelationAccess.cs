/*
 * Stores notification–task links in Email_R_Notification_Task, keyed by the notification id Nid
 * and the task id Tid. The static constructor binds the collection on first use. Writes generate a
 * missing _id, deletes remove every link of one notification, and reads return null for a null or
 * empty id.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MongoDB.Driver.Builders;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using MongoDB.Bson;


namespace RennoNor.MitaLix.CoreServerData
{
    public class NotificationTaskRelationAccess
    {
        static NotificationTaskRelationAccess()
        {
            SetDataCollection();
        }

        private static MongoCollection<NotificationTaskRelation> dataCollection;

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<NotificationTaskRelation>("Email_R_Notification_Task");

        }

        /// <summary>
        /// Fills a missing _id before DBSave, so Update can address the record later.
        /// </summary>
        public static void Save(NotificationTaskRelation notice)
        {
            if (notice != null)
            {
                if (string.IsNullOrEmpty(notice._id))
                {
                    notice._id = Helper.GetMongoId();
                }
                MongoDBOP.DBSave(dataCollection,notice);
            }
        }

        /// <summary>
        /// A null or empty list does nothing. Otherwise, each item missing an _id gets one in
        /// place, so callers see the ids, and the list is written in one batch.
        /// </summary>
        public static void BatchInsert(List<NotificationTaskRelation> ns)
        {
            if (ns != null && ns.Any())
            {
                foreach (var item in ns)
                {
                    if (string.IsNullOrEmpty(item._id))
                    {
                        item._id = Helper.GetMongoId();
                    }
                }
                MongoDBOP.DBBatchInsert<NotificationTaskRelation>(dataCollection, ns);
            }
        }

        /// <summary>
        /// Unlike Save, an object without an _id is ignored rather than given one.
        /// </summary>
        public static void Update(NotificationTaskRelation notice)
        {
            if (notice != null && !string.IsNullOrEmpty(notice._id))
            {
                MongoDBOP.DBSave(dataCollection, notice);
            }
        }

        /// <summary>
        /// An unacknowledged write returns without waiting for the server, so a failed delete goes
        /// unreported; the call itself is still synchronous.
        /// </summary>
        public static void DeleteByIdAsync(string nid)
        {
            DeleteByNotificationId(nid, WriteConcern.Unacknowledged);
        }
        /// <summary>
        /// 通过告警ID删除该告警关联的
        /// </summary>
        /// <param name="nid"></param>
        public static void DeleteByNotificationId(string nid, WriteConcern wc = null)
        {
            // With no write concern given, Remove uses the collection's default; nid is not
            // checked and is matched as given.
            if (wc == null)
                dataCollection.Remove(Query<NotificationTaskRelation>.Where(r => r.Nid == nid));
            else
                dataCollection.Remove(Query<NotificationTaskRelation>.Where(r => r.Nid == nid),wc);
        }

        /// <summary>
        /// 通过Notification获取其它对象
        /// </summary>
        /// <param name="nid"></param>
        /// <returns></returns>
        public static List<NotificationTaskRelation> GetRelationsByNotificationId(string nid)
        {
            if (!string.IsNullOrEmpty(nid))
            {
                var query = from n in dataCollection.AsQueryable<NotificationTaskRelation>()
                            where n.Nid == nid
                            select n;
                if (query != null)
                {
                    return MongoDBOP.DBToList(query);
                }
            }
            return null;
        }



        /// <summary>
        /// 通过Notification获取其它对象
        /// </summary>
        /// <param name="nid"></param>
        /// <returns></returns>
        public static List<string> GetTaskIdByNotificationId(string nid)
        {
            if (!string.IsNullOrEmpty(nid))
            {
                var query = from n in dataCollection.AsQueryable<NotificationTaskRelation>()
                            where n.Nid == nid
                            select n;
                // Projecting Tid reads back only the task ids; repeated values are kept.
                var query1=from n in query
                           select n.Tid;

                if (query != null)
                {
                    return MongoDBOP.DBToList(query1);
                }
            }
            return null;
        }

    }
}
