/*
 * Keeps the stored device records in the MongoDB collection "Dvc_Permanent" and exposes them
 * through static methods that share one collection handle. The static constructor binds that
 * handle through SetDataCollection, so it is set before the first call. SaveDevice and the first
 * UpdateDevice overload derive uip from IP before writing. Most lookups build LINQ filters over
 * the Managed, Identified, Dependency, DevL1Class and PBSN fields, often narrowed by a list of
 * ids, and materialize them through MongoDBOP.DBToList. Many single-field getters load the whole
 * record through GetDeviceById, and the last region passes prebuilt legacy IMongoQuery objects
 * straight to MongoDBOP.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using RennoNor.MitaLix.CoreServerData;
using MongoDB.Driver.Builders;
using RennoNor.MitaLix.Common.Tools;

namespace RennoNor.MitaLix.CoreServerData
{
    public partial class PermDeviceAccess
    {
        /// <summary>
        /// Shared by every method in the class. Whatever SetDataCollection last assigned is the
        /// collection all later reads and writes use.
        /// </summary>
        private static MongoCollection<PermDevice> dataCollection;

        /// <summary>
        /// The runtime runs a static constructor before the first member access, so no query sees
        /// an unbound collection.
        /// </summary>
        static PermDeviceAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// It reads DataBaseConfig.DataBase at call time. Calling it again rebinds every later
        /// operation to that database's collection.
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<PermDevice>("Dvc_Permanent");
        }

        #region Add, Change

        /// <summary>
        /// A null device is ignored with no error. uip is set on the caller's object before the
        /// insert, so the stored record carries both forms of the address.
        /// </summary>
        public static void SaveDevice(PermDevice dev)
        {
            if (dev == null)
            {
                return;
            }

            //电脑设备将ip保存为unsignedlong
            dev.uip = CommonUtils.IPAddressToLongBackwards(dev.IP).ToString();

            // An id the caller already set is kept. When it is null or empty, a new one is
            // generated and written back onto the object, so the caller can read it after the
            // call.
            if (string.IsNullOrEmpty(dev._id))
            {
                dev._id = Helper.GetMongoId();
            }
            MongoDBOP.DBInsert(dataCollection, dev);
        }

        /// <summary>
        /// Recomputes uip on every call so it follows changes to IP. This happens even when the
        /// device is then not saved, so the caller's object is changed either way.
        /// </summary>
        public static void UpdateDevice(PermDevice dev)
        {
            if ((dev != null))
            {
                //电脑设备将ip保存为unsignedlong
                dev.uip = CommonUtils.IPAddressToLongBackwards(dev.IP).ToString();

                // Only records that already have an id are saved. A new device without one is left
                // unwritten here and goes through SaveDevice instead.
                if (!string.IsNullOrEmpty(dev._id))
                {
                    MongoDBOP.DBSave<PermDevice>(dataCollection, dev);
                }
            }
        }

        #endregion

        #region Query

        /// <summary>
        /// Returns null instead of querying when pbsn is empty or devIds is null or empty. The
        /// devIds.Contains test becomes part of the server filter on _id, so only matching records
        /// are fetched.
        /// </summary>
        public static List<PermDevice> GetDeviceListByPBSN(string pbsn, List<string> devIds)
        {
            if (!string.IsNullOrEmpty(pbsn) && devIds != null && devIds.Any())
            {
                IQueryable<PermDevice> query = from dev in dataCollection.AsQueryable<PermDevice>()
                                              where dev.PBSN == pbsn && devIds.Contains(dev._id)
                                              select dev;
                return MongoDBOP.DBToList(query);
            }
            return null;
        }

        /// <summary>
        /// Returns every record whose PBSN equals pbsn, in any state, or null when pbsn is null or
        /// empty.
        /// </summary>
        public static List<PermDevice> GetDeviceListByPBSN(string pbsn)
        {
            if (!string.IsNullOrEmpty(pbsn))
            {
                IQueryable<PermDevice> query = from dev in dataCollection.AsQueryable<PermDevice>()
                                              where dev.PBSN == pbsn
                                              select dev;
                return MongoDBOP.DBToList(query);
            }
            return null;
        }

        /// <summary>
        /// Matches probeId against PBSN like GetDeviceListByPBSN, but keeps only records with
        /// Managed set.
        /// </summary>
        public static List<PermDevice> GetMngDevsByProbe(string probeId)
        {
            if (!string.IsNullOrEmpty(probeId))
            {
                IQueryable<PermDevice> query = from dev in dataCollection.AsQueryable<PermDevice>()
                                               where dev.PBSN == probeId && dev.Managed
                                               select dev;
                return MongoDBOP.DBToList(query);
            }
            return null;
        }

        /// <summary>
        /// Only managed devices whose OID is in the list are returned. A null or empty list gives
        /// null, not an empty list.
        /// </summary>
        public static List<PermDevice> GetDevicesByOID(List<string> oids)
        {
            if (oids == null || oids.Count == 0)
            {
                return null;
            }
            IQueryable<PermDevice> query = from dev in dataCollection.AsQueryable<PermDevice>()
                                           where dev.Managed == true && oids.Contains(dev.OID)
                                           select dev;
            return MongoDBOP.DBToList(query);
        }

        /// <summary>
        /// Takes no filter input, so it always queries the whole collection for records with
        /// Managed false.
        /// </summary>
        public static List<PermDevice> GetUnmanagedDevices()
        {
            IQueryable<PermDevice> query = from dev in dataCollection.AsQueryable<PermDevice>()
                                           where dev.Managed == false
                                           select dev;
            return MongoDBOP.DBToList(query);
        }

        /// <summary>
        /// Projects to _id, so only ids come back rather than full records.
        /// </summary>
        public static List<string> GetManagedDeviceIds()
        {
            IQueryable<string> query = from dev in dataCollection.AsQueryable<PermDevice>()
                                       where dev.Managed == true
                                       select dev._id;
            return MongoDBOP.DBToList(query);
        }

        /// <summary>
        /// For a non-null list, this matches the same records as GetMngDevsByIds.
        /// </summary>
        public static List<PermDevice> GetManagedDevsbyIds(List<string> devIds)
        {
            IQueryable<PermDevice> query = from dev in dataCollection.AsQueryable<PermDevice>()
                                           where dev.Managed == true && devIds.Contains(dev._id)
                                           select dev;
            return MongoDBOP.DBToList(query);
        }

        /// <summary>
        /// Together with GetIdentifiedDevices, this splits the collection on the Identified flag.
        /// </summary>
        public static List<PermDevice> GetUnidentifiedDevices()
        {
            IQueryable<PermDevice> query = from dev in dataCollection.AsQueryable<PermDevice>()
                                           where dev.Identified == false
                                           select dev;
            return MongoDBOP.DBToList(query);
        }

        public static List<PermDevice> GetIdentifiedDevices()
        {
            IQueryable<PermDevice> query = from dev in dataCollection.AsQueryable<PermDevice>()
                                           where dev.Identified 
                                           select dev;
            return MongoDBOP.DBToList(query);
        }

        public static List<PermDevice> GetAllDevice()
        {
            return MongoDBOP.DBToList(dataCollection.AsQueryable<PermDevice>());
        }

        public static List<string> GetAllDeviceIds()
        {
            return MongoDBOP.DBToList(dataCollection.AsQueryable<PermDevice>().Select(d => d._id));
        }

        /// <summary>
        /// A null list gives null. Otherwise it returns identified records whose id is in the list.
        /// </summary>
        public static List<PermDevice> GetIdentifiedDevicesByIds(List<string> ids)
        {
            if (ids != null)
            {
                IQueryable<PermDevice> query = from dev in dataCollection.AsQueryable<PermDevice>()
                                               where dev.Identified == true && ids.Contains(dev._id)
                                               select dev;
                if (query != null)
                {
                    return MongoDBOP.DBToList(query);
                }
            }
            return null;
        }

        /// <summary>
        /// Narrows GetIdentifiedDevicesByIds further to records whose Dependency flag is false.
        /// </summary>
        public static List<PermDevice> GetNotDepencyIdentifiedDevicesByIds(List<string> ids)
        {
            if (ids != null)
            {
                IQueryable<PermDevice> query = from dev in dataCollection.AsQueryable<PermDevice>()
                                               where dev.Identified == true && dev.Dependency == false && ids.Contains(dev._id)
                                               select dev;
                if (query != null)
                {
                    return MongoDBOP.DBToList(query);
                }
            }
            return null;
        }


        /// <summary>
        /// Returns managed records whose id is in the list, or null when the list is null.
        /// </summary>
        public static List<PermDevice> GetMngDevsByIds(List<string> ids)
        {
            if (ids != null)
            {
                IQueryable<PermDevice> query = from dev in dataCollection.AsQueryable<PermDevice>()
                                               where dev.Managed == true && ids.Contains(dev._id)
                                               select dev;
                if (query != null)
                {
                    return MongoDBOP.DBToList(query);
                }
            }
            return null;
        }

        /// <summary>
        /// Same as GetMngDevsByIds, but it also drops records with Dependency set.
        /// </summary>
        public static List<PermDevice> GetNotDepencyMngDevsByIds(List<string> ids)
        {
            if (ids != null)
            {
                IQueryable<PermDevice> query = from dev in dataCollection.AsQueryable<PermDevice>()
                                               where dev.Managed == true && dev.Dependency == false && ids.Contains(dev._id)
                                               select dev;
                if (query != null)
                {
                    return MongoDBOP.DBToList(query);
                }
            }
            return null;
        }

        /// <summary>
        /// Returns null for any arguments without touching the collection. GetDeviceByIP is the
        /// lookup by probe and IP.
        /// </summary>
        [Obsolete("不再使用")]
        public static string GetDevIdByIP(string pbsn, string IP)
        {
            return null;
        }

        /// <summary>
        /// Returns the names of the matched records only, with no link back to positions in ids.
        /// For ids ["a","b","c"] where "b" has no record, the result holds two names.
        /// </summary>
        public static List<string> GetDevNamesByIds(List<string> ids)
        {
            if(ids == null)
            {
                return null;
            }

            var query = from d in dataCollection.AsQueryable<PermDevice>()
                        where ids.Contains(d._id)
                        select d.DeviceName;
            if (query != null)
            {
                return MongoDBOP.DBToList(query);
            }
            return null;
        }
        
        /// <summary>
        /// DevL1Class must equal "AP" exactly, as an ordinal string comparison inside the query.
        /// </summary>
        public static List<PermDevice> GetAPsInIds(List<string> ids)
        {
            if(ids == null)
            {
                return null;
            }

            var query = from d in dataCollection.AsQueryable<PermDevice>()
                        where d.DevL1Class == "AP" && ids.Contains(d._id)
                        select d;
            return MongoDBOP.DBToList(query);
        }

        /// <summary>
        /// Loads the full record through GetDeviceById and reads one field from it. Null comes back
        /// for an empty id, an unknown id or a null Firmware value alike.
        /// </summary>
        public static string GetFirmwareById(string devId)
        {
            if (!string.IsNullOrEmpty(devId))
            {
                PermDevice dev = GetDeviceById(devId);
                if (dev != null)
                {
                    return dev.Firmware;
                }
            }
            return null;
        }

        /// <summary>
        /// Follows the same path as GetFirmwareById, returning DeviceName.
        /// </summary>
        public static string GetDevNameById(string devId)
        {
            if (!string.IsNullOrEmpty(devId))
            {
                PermDevice dev = GetDeviceById(devId);
                if (dev != null)
                {
                    return dev.DeviceName;
                }
            }
            return null;
        }

        /// <summary>
        /// Gives the same result as GetPbsnByDevId, because GetDeviceById already returns null for
        /// an empty id.
        /// </summary>
        public static string GetDeviceProbeSN(string devId)
        {
            if (!string.IsNullOrEmpty(devId))
            {
                PermDevice dev = GetDeviceById(devId);
                if (dev != null)
                {
                    return dev.PBSN;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the ids of every record whose DevL1Class equals className, or null when
        /// className is empty.
        /// </summary>
        public static List<string> GetDeviceIdsByL1Class(string className)
        {
            if (!string.IsNullOrEmpty(className))
            {
                var query = from pd in dataCollection.AsQueryable<PermDevice>()
                            where pd.DevL1Class == className
                            select pd._id;

                return MongoDBOP.DBToList(query);
            }
            return null;
        }

        /// <summary>
        /// Returns the ids of all records with Dependency set, regardless of Managed or Identified.
        /// </summary>
        public static List<string> GetDependentDeviceIds()
        {
            var query = from d in dataCollection.AsQueryable<PermDevice>()
                        where d.Dependency == true
                        select d._id;
            return MongoDBOP.DBToList(query);
        }

        /// <summary>
        /// A managed record qualifies when its DevL1Class is either "Unified Switch" or "Wireless
        /// Controller".
        /// </summary>
        public static List<PermDevice> GetManagedWLSwitch()
        {
            IQueryable<PermDevice> query = from sw in dataCollection.AsQueryable<PermDevice>()
                                           where sw.Managed == true
                                                 && (sw.DevL1Class == "Unified Switch" || sw.DevL1Class == "Wireless Controller")
                                           select sw;
            return MongoDBOP.DBToList(query);
        }

        /// <summary>
        /// Applies the same filter as GetManagedWLSwitch, limited to ids and projected to _id. A
        /// null or empty list gives null.
        /// </summary>
        public static List<string> GetManagedWLSwitchIds(List<string> ids)
        {
            if (ids != null && ids.Any())
            {
                var query = from sw in dataCollection.AsQueryable<PermDevice>()
                            where sw.Managed == true
                                    && (sw.DevL1Class == "Unified Switch" || sw.DevL1Class == "Wireless Controller")
                                    && ids.Contains(sw._id)
                            select sw._id;

                return MongoDBOP.DBToList(query);
            }
            return null;
        }

        /// <summary>
        /// Returns false for an empty id, an unknown id and a device whose Dependency is false, so
        /// a false result does not show whether the device exists.
        /// </summary>
        public static bool IsDependencyDev(string devId)
        {
            if (!string.IsNullOrEmpty(devId))
            {
                PermDevice dev = GetDeviceById(devId);
                if (dev != null)
                {
                    return dev.Dependency;
                }
            }
            return false;
        }

        /// <summary>
        /// Keeps ids from devIds whose records have Dependency true and Managed false.
        /// </summary>
        public static List<string> GetUnManagedMngAPIds(List<string> devIds)
        {
            if (devIds != null && devIds.Any())
            {
                var query = from dev in dataCollection.AsQueryable<PermDevice>()
                            where dev.Dependency == true && dev.Managed == false && devIds.Contains(dev._id)
                            select dev._id;

                return MongoDBOP.DBToList(query);
            }
            return null;
        }

        /// <summary>
        /// Has the same Dependency and id filter as GetUnManagedMngAPIds but ignores Managed.
        /// GetMngAPs runs the same filter and returns full records.
        /// </summary>
        public static List<string> GetMngAPIdsInScope(List<string> devIds)
        {
            if (devIds != null && devIds.Any())
            {
                var query = from dev in dataCollection.AsQueryable<PermDevice>()
                            where dev.Dependency == true && devIds.Contains(dev._id)
                            select dev._id;

                return MongoDBOP.DBToList(query);
            }
            return null;
        }

        public static List<PermDevice> GetMngAPs(List<string> devIds)
        {
            if (devIds != null && devIds.Any())
            {
                var query = from dev in dataCollection.AsQueryable<PermDevice>()
                            where dev.Dependency == true && devIds.Contains(dev._id)
                            select dev;

                return MongoDBOP.DBToList(query);
            }
            return null;
        }

        /// <summary>
        /// Filters on _id, which MongoDB keeps unique in a collection, so at most one record
        /// matches. FirstOrDefault turns an empty result into null.
        /// </summary>
        public static PermDevice GetDeviceById(string devId)
        {
            if (!string.IsNullOrEmpty(devId))
            {
                IQueryable<PermDevice> query = from dev in dataCollection.AsQueryable<PermDevice>()
                                               where dev._id == devId
                                               select dev;
                List<PermDevice> devs = MongoDBOP.DBToList(query);
                // Guards the case where DBToList gives back null instead of a list.
                if (devs != null)
                {
                    return devs.FirstOrDefault();
                }
            }
            return null;
        }

        /// <summary>
        /// The serial of the probe that reports the device; null for an unknown device.
        /// </summary>
        public static string GetPbsnByDevId(string devId)
        {
            // A null or empty devId reaches GetDeviceById, which returns null for it, so this also
            // returns null.
            PermDevice dev = GetDeviceById(devId);
            return dev != null ? dev.PBSN : null;
        }

        /// <summary>
        /// The device reported by the probe under this IP; null when there is none.
        /// </summary>
        public static PermDevice GetDeviceByIP(string pbsn, string ip)
        {
            // Has no argument check. It compares IP as the stored string, not uip. When several
            // records share the probe and IP, the first one returned by the server is used.
            IQueryable<PermDevice> query = from dev in dataCollection.AsQueryable<PermDevice>()
                                           where dev.PBSN == pbsn && dev.IP == ip
                                           select dev;
            List<PermDevice> devs = MongoDBOP.DBToList(query);
            return devs != null ? devs.FirstOrDefault() : null;
        }

        /// <summary>
        /// Ids of the devices that are offline and were last updated before the time.
        /// </summary>
        public static List<string> GetBeforTimeOfflineDevices(DateTime beforTime)
        {
            // A record must be Offline and have an UpdateTime strictly earlier than beforTime. A
            // record updated exactly at beforTime is excluded.
            IQueryable<string> query = from dev in dataCollection.AsQueryable<PermDevice>()
                                       where dev.RunStatus == DeviceRunStatus.Offline && dev.UpdateTime < beforTime
                                       select dev._id;
            return MongoDBOP.DBToList(query);
        }

        /// <summary>
        /// The id-only counterpart of GetUnmanagedDevices.
        /// </summary>
        public static List<string> GetUnmanagedDeviceIds()
        {
            IQueryable<string> query = from dev in dataCollection.AsQueryable<PermDevice>()
                                       where dev.Managed == false
                                       select dev._id;
            return MongoDBOP.DBToList(query);
        }

        #endregion

        #region MongoDB Query

        /// <summary>
        /// Counts records matching a prebuilt legacy query without loading them.
        /// </summary>
        public static long GetCountByQuery(IMongoQuery query)
        {
            return MongoDBOP.DBCount<PermDevice>(dataCollection, query);
        }

        /// <summary>
        /// page is passed by reference, so the search can change the caller's MongoPage.
        /// </summary>
        public static List<PermDevice> Search(MongoSearch search, ref MongoPage page)
        {
            return search.Search<PermDevice>(dataCollection, ref page);
        }

        /// <summary>
        /// fields limits which document fields are loaded into the returned records.
        /// </summary>
        public static List<PermDevice> Search(MongoSearch search, IMongoFields fields)
        {
            return search.SearchList<PermDevice>(dataCollection, fields);
        }

        /// <summary>
        /// A null query or update is ignored silently. uip is not recomputed on this path, so an
        /// update that changes IP leaves uip at its earlier value.
        /// </summary>
        public static void UpdateDevice(IMongoQuery query, IMongoUpdate update)
        {
            if (query != null && update != null)
            {
                MongoDBOP.DBUpdate<PermDevice>(dataCollection, query, update);
            }
        }

        /// <summary>
        /// A null query gives null. Otherwise the cursor runs the query, optionally limited to the
        /// fields in fb.
        /// </summary>
        public static List<PermDevice> GetDevices(IMongoQuery query, IMongoFields fb = null)
        {
            if (query != null)
            {
                MongoCursor<PermDevice> cursor = MongoDBOP.DBFind(dataCollection, query);
                // The projection has to be set on the cursor before it is enumerated, which is why
                // it comes before DBToList.
                if (fb != null)
                {
                    cursor.SetFields(fb);
                }
                return MongoDBOP.DBToList(cursor);
            }
            return null;
        }

        #endregion
    }
}
