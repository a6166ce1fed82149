/*
 * Stores OSPF neighbour records and OSPF interface-name records in two MongoDB collections and
 * reads them back by probe batch. Each access class binds its collection in its static
 * constructor, so first use of any member opens it. Neighbour records can be batch-inserted, saved
 * one at a time, paged or listed through a MongoSearch, or listed by Pbsn. Interface names can be
 * batch-inserted, saved, looked up by probe batch, neighbour address and device, and deleted by
 * probe batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;
using RennoNor.MitaLix.Common;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Driver.Linq;
using MongoDB.Driver.Builders;
namespace RennoNor.MitaLix.CoreServerData
{
    public class OspfInfoAccess
    {
        private static MongoCollection<OspfNbrSensor> dataCollection;
        static OspfInfoAccess()
        {
            SetDataCollection();
        }
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<OspfNbrSensor>("Dvc_OSPFInfo");
        }
        public static void SaveBatch(List<OspfNbrSensor> list)
        {
            if (list != null && list.Any())
            {
                foreach (OspfNbrSensor item in list)
                {
                    // Every item gets a fresh id here, overwriting any id it already had, so the
                    // whole list goes in as new documents.
                    item._id = Helper.GetMongoId();
                }
                MongoDBOP.DBBatchInsert(dataCollection, list);
            }
        }

        public static void Save(OspfNbrSensor sensor)
        {
            if (sensor != null)
            {
                // An empty id is filled before saving so the record always goes out with a key; a
                // preset id is kept.
                if (string.IsNullOrEmpty(sensor._id))
                {
                    sensor._id = Helper.GetMongoId();
                }
                MongoDBOP.DBSave(dataCollection, sensor);
            }
        }

        /// <summary>
        /// The page is passed by ref, so the search can write paging state back into the caller's
        /// object.
        /// </summary>
        public static List<OspfNbrSensor> Search(MongoSearch search, ref MongoPage page)
        {
            return search.Search<OspfNbrSensor>(dataCollection, ref page);
        }
        /// <summary>
        /// Unpaged variant; fields, when given, is handed on to SearchList as the field selection.
        /// </summary>
        public static List<OspfNbrSensor> Search(MongoSearch search, IMongoFields fields = null)
        {
            return search.SearchList<OspfNbrSensor>(dataCollection, fields);
        }

        /// <summary>
        /// The neighbour records of the probe's batch.
        /// </summary>
        public static List<OspfNbrSensor> GetOspfByPbsn(string pbsn)
        {
            // The Pbsn filter is built as a LINQ query on the collection, and DBToList runs it and
            // returns the matches.
            return MongoDBOP.DBToList(dataCollection.AsQueryable<OspfNbrSensor>().Where(s => s.Pbsn == pbsn));
        }
    }

    public class OspfIfNameAccess
    {
        private static MongoCollection<OspfIfName> dataCollection;
        static OspfIfNameAccess()
        {
            SetDataCollection();
        }
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<OspfIfName>("Dvc_OSPFIfName");
        }
        public static void SaveBatch(List<OspfIfName> list)
        {
            if (list != null && list.Any())
            {
                foreach (OspfIfName item in list)
                {
                    // As in the neighbour batch, any existing ids are replaced with fresh ones.
                    item._id = Helper.GetMongoId();
                }
                MongoDBOP.DBBatchInsert(dataCollection, list);
            }
        }

        public static void Save(OspfIfName sensor)
        {
            if (sensor != null)
            {
                if (string.IsNullOrEmpty(sensor._id))
                {
                    sensor._id = Helper.GetMongoId();
                }
                MongoDBOP.DBSave(dataCollection, sensor);
            }
        }


        /// <summary>
        /// The interface name recorded for the neighbour address on the device in the probe's
        /// batch; null when there is none.
        /// </summary>
        public static OspfIfName FindOspfIfNameByNbrIp(string pbsn, string nbrIp, string devId)
        {
            // All three values must match; when several records do, the first one returned wins,
            // and an empty or null result gives null.
            List<OspfIfName> names = MongoDBOP.DBToList(dataCollection.AsQueryable<OspfIfName>().Where(n => n.pbsn == pbsn && n.ipAddr == nbrIp && n.devId == devId));
            return names != null ? names.FirstOrDefault() : null;
        }

        /// <summary>
        /// Deletes the interface names of the probe's batch; with isAsync the delete is not
        /// acknowledged.
        /// </summary>
        public static void DeleteByPbsn(string pbsn, bool isAsync)
        {
            // The filter names the stored field "pbsn" as a string, so it must stay in step with
            // the pbsn property used by FindOspfIfNameByNbrIp.
            MongoDBOP.DBRemove(dataCollection, Query.EQ("pbsn", pbsn), isAsync ? WriteConcern.Unacknowledged : WriteConcern.Acknowledged);
        }
    }
    /// <summary>
    /// OSPF邻居状态
    /// </summary>
    public partial class OspfNbrSensor
    {
        public Int64 LsaDbCheckSum { get; set; }
        public string LsaDbType { get; set; }
        public int OspfLsdbId { get; set; }
        public string OspfLsdbAdvRouter { get; set; }
    }
    /// <summary>
    /// OSPF接口名称
    /// </summary>
    public partial class OspfIfName
    {
        public string DevId { get; set; }
        public int IfIndex { get; set; }
        public ulong BPS { get; set; }
        public ulong ifSpeed { get; set; }
        public string Name { get; set; }

    }
}
