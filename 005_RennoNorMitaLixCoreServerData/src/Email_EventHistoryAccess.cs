/*
 * Writes event ids into the Email_EventHistory collection through a static handle bound by the
 * static constructor. Save wraps each id in a new record before storing it.
 */
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Bson;


namespace RennoNor.MitaLix.CoreServerData
{
    public class Email_EventHistoryAccess
    {
        static MongoCollection<Email_EventHistory> dataCollection;

        static Email_EventHistoryAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// 设置数据库访问对象
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<Email_EventHistory>("Email_EventHistory");
        }

        public static void Save(string eventId)
        {
            Email_EventHistory History = new Email_EventHistory();
            History.historyEventId = eventId;
            // Every call builds a new record keyed by Helper.GetMongoId. The event id is not first
            // checked against stored records.
            History._id = Helper.GetMongoId();
            MongoDBOP.DBSave(dataCollection, History);
        }
    }
}
