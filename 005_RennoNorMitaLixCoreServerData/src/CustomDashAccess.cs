/*
 * Reads and writes dashboard documents in the Dsh_Dashboard collection. All methods share one
 * static collection handle, which the static constructor sets and SetDataCollection can set again.
 * Writes go through MongoDBOP. Save gives a missing _id a new value from Helper.GetMongoId and
 * then inserts. Update either saves a whole document that already has an id, or applies a query
 * and update pair. The queries select by a list of ids or by user group, and return null when
 * their argument is missing.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using MongoDB.Driver;
using MongoDB.Driver.Linq;
using MongoDB.Bson;

namespace RennoNor.MitaLix.CoreServerData
{
    public class CustomDashAccess
    {
        private static MongoCollection<CustomDash> dataCollection;
        static CustomDashAccess()
        {
            SetDataCollection();
        }
        /// <summary>
        /// Reads DataBaseConfig.DataBase each time it runs, so calling it again binds the handle to
        /// whatever database that property holds at that moment.
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<CustomDash>("Dsh_Dashboard");
        }


        public static void Save(CustomDash dash) 
        {
            if (dash != null)
            {
                if (string.IsNullOrEmpty(dash._id))
                {
                    dash._id = Helper.GetMongoId();
                }
                MongoDBOP.DBInsert<CustomDash>(dataCollection, dash);
            }
        }
        public static void Update(CustomDash dash)
        {
            if (dash != null && !string.IsNullOrEmpty(dash._id))
            {
                MongoDBOP.DBSave<CustomDash>(dataCollection, dash);
            }
        }

        public static void Update(IMongoQuery query, IMongoUpdate update)
        {
            if (query != null && update != null)
            {
                MongoDBOP.DBUpdate<CustomDash>(dataCollection, query, update);
            }
        }

        public static List<CustomDash> GetCustomDashByIds(List<string> dashIds)
        {
            if (dashIds != null)
            {
                IQueryable<CustomDash> dashCollection = dataCollection.AsQueryable().Where(b => dashIds.Contains(b._id));
                return MongoDBOP.DBToList(dashCollection);
            }
            return null;
        }

        public static List<CustomDash> GetAllCustomDashByUsrGrpId(string usrGrpId)
        {
            if (!string.IsNullOrEmpty(usrGrpId))
            {
                IQueryable<CustomDash> dashCollection = dataCollection.AsQueryable().Where(c => (c.UsrGrpId ==  usrGrpId));
                return MongoDBOP.DBToList(dashCollection);
            }

            return null;
        }
    }
}
