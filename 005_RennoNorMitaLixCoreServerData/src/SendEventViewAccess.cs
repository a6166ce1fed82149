/*
 * Persists SendEventView records to the Evt_SendEventData MongoDB collection. A static constructor
 * binds the collection once, Save writes one record and SaveBatch inserts many. Both give a fresh
 * id to any record whose _id is null or empty before handing the work to MongoDBOP.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Linq.Expressions;
using MongoDB.Driver;
using MongoDB.Driver.Builders;

namespace RennoNor.MitaLix.CoreServerData
{
    public class SendEventViewAccess   
    {
        private static MongoCollection<SendEventView> dataCollection;

        /// <summary>
        /// Runs before the first use of any static member, so DataBaseConfig.DataBase must already
        /// be usable at that point.
        /// </summary>
        static SendEventViewAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// Public and callable again; each call replaces the shared static collection reference
        /// used by Save and SaveBatch.
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<SendEventView>("Evt_SendEventData");
        }



        #region Data OP
        /// <summary>
        /// A null record is ignored without error.
        /// </summary>
        public static void Save(SendEventView evt)
        {
            if (evt != null)
            {
                if (string.IsNullOrEmpty(evt._id))
                {
                    evt._id = Helper.GetMongoId();
                }

                MongoDBOP.DBSave<SendEventView>(dataCollection, evt);
            }
        }

        public static void SaveBatch(List<SendEventView> list,  bool isAcknowledged=true,bool no_id = true)
        {
            if (list != null && list.Any())
            {
                // With no_id false, records go to the insert unchanged, so an empty _id is left as
                // it is.
                if (no_id)
                {
                    foreach (var k in list)
                    {
                        if (string.IsNullOrEmpty(k._id))
                        {
                            k._id = Helper.GetMongoId();
                        }
                    }
                }
                
                // Unacknowledged means the server does not confirm the write, so insert errors are
                // not reported back.
                MongoDBOP.DBBatchInsert<SendEventView>(dataCollection, list, isAcknowledged == true ? WriteConcern.Acknowledged : WriteConcern.Unacknowledged);
            }
        }
        #endregion



    }

    public class SendEventView
    {
        public string _id { get; set; }
        public string NotificationId { get; set; }

        public string Uri { get; set; }

        /// <summary>
        /// 執行時間
        /// </summary>
        [MongoDB.Bson.Serialization.Attributes.BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime ExecTime { get; set; }

        public ApiEventViewInfo ApiEvent { get; set; }

        public bool isDeleted { get; set; }
    }

    public class ApiEventViewInfo
    {
        public string eventId { get; set; }
        public string eventType { get; set; }
        /// <summary>
        /// The event time is kept as a string, not a DateTime, so it is stored exactly as given.
        /// </summary>
        public string time { get; set; }
        public string sensorType { get; set; }
        public string sensor { get; set; }
        public string source { get; set; }
        public string alertMessage { get; set; }
        public string originalMessage { get; set; }
        public bool transitionLog { get; set; }
    }
}
