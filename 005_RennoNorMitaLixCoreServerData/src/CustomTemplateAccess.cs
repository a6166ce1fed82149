/*
 * Static data access for custom templates kept in the Custom_Template collection. The static
 * constructor binds the collection once before first use, and every method then goes through
 * MongoDBOP with that shared collection. New templates go through Save, which fills a missing _id
 * before inserting, while Update acts only on templates that already carry an _id.
 */
using System.Collections.Generic;
using MongoDB.Driver.Builders;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB;

namespace RennoNor.MitaLix.CoreServerData
{
    public partial class CustomTemplateAccess
    {
        static MongoCollection<CustomTemplate> dataCollection;

        static CustomTemplateAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<CustomTemplate>("Custom_Template");
        }

        public static void Save(CustomTemplate template)
        {
            if (template != null)
            {
                if (string.IsNullOrEmpty(template._id))
                    template._id = Helper.GetMongoId();
                MongoDBOP.DBInsert<CustomTemplate>(dataCollection, template);
            }
        }

        public static void Update(CustomTemplate template)
        {
            // Null templates or ones without an _id are ignored silently, so a new template must
            // go through Save first.
            if (template != null && !string.IsNullOrEmpty(template._id))
            {
                MongoDBOP.DBSave<CustomTemplate>(dataCollection, template);
            }
        }

        public static void DeleteCmdBySensorIdAsync(string sensorId)
        {
            // Unacknowledged write: the call does not wait for the server, so errors are not
            // reported back.
            DeleteCmdBySensorId(sensorId, WriteConcern.Unacknowledged);
        }

        public static List<CustomTemplate> GetAllTemplate()
        {
            return MongoDBOP.DBToList<CustomTemplate>(MongoDBOP.DBFindAll<CustomTemplate>(dataCollection));
        }


        /// <summary>
        /// Deletes the command templates of the sensor.
        /// </summary>
        public static void DeleteCmdBySensorId(string sensorId, WriteConcern writeConcern)
        {
            if (!string.IsNullOrEmpty(sensorId))
            {
                // A null write concern falls back to Acknowledged.
                MongoDBOP.DBRemove(dataCollection, Query.EQ("SensorId", sensorId), writeConcern ?? WriteConcern.Acknowledged);
            }
        }
    }
}
