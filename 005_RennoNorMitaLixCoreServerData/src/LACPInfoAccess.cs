/*
 * Persists link aggregation group records in the Snr_LACPInfo collection and answers three kinds
 * of question about them: all groups of a device, a device's group port indexes filtered by
 * activity, and the active member ports of one group. A group's active ports come from its stored
 * ActivePort when that is set. Otherwise they are derived from its PortList, either from each
 * member's actor oper state held by Dot3adAggPortAccess or from interface status and speed held by
 * PortInfoAccess. UpdateDataCollection backfills MemberPorts for stored records. The static
 * constructor binds the collection, and SetDataCollection can rebind it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RennoNor.MitaLix.Common;
using static RennoNor.MitaLix.Common.Diagnose;
using RennoNor.MitaLix.Common.Tools;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// LACPLinkAggregationInfoEntity DAL
    /// </summary>
    public class LACPInfoAccess
    {
        #region Preator

        /// <summary>
        /// 集合
        /// </summary>
        private static MongoCollection<LACPLinkAggregationInfoEntity> dataCollection;

        /// <summary>
        /// 数据库锁
        /// </summary>
        private static object dbLock;

        static LACPInfoAccess()
        {
            dbLock = new object();
            SetDataCollection();
        }
        #endregion
        /// <summary>
        /// 设置默认数据库
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<LACPLinkAggregationInfoEntity>("Snr_LACPInfo");
        }


        public static void Save(LACPLinkAggregationInfoEntity entity)
        {

            if (entity != null)
            {
                // Only a missing id is generated, so an entity that already carries an id is
                // inserted with that id; a null entity is ignored.
                if (string.IsNullOrEmpty(entity._id))
                {
                    entity._id = Helper.GetMongoId();
                }

                MongoDBOP.DBInsert<LACPLinkAggregationInfoEntity>(dataCollection, entity);
            }
        }


        /// <summary>
        /// 获取设备上聚合列表。如果没有返回null
        /// </summary>
        /// <param name="devId">设备id</param>
        /// <returns>聚合列表</returns>
        public static List<LACPLinkAggregationInfoEntity> GetLacpLinkInfos(string devId)
        {

            if (string.IsNullOrEmpty(devId))
            {
                return null;
            }

            IQueryable<LACPLinkAggregationInfoEntity> query =
                from t in dataCollection.AsQueryable<LACPLinkAggregationInfoEntity>()
                where t.DevId == devId
                select t;



            return MongoDBOP.DBToList<LACPLinkAggregationInfoEntity>(query);


        }


        /// <summary>
        /// 获取设备上聚合组,如果没有返回null
        /// </summary>
        /// <param name="devId">设备ID</param>
        /// <param name="type">0返回未激活端口，1返回激活端口，其他返回全部端口</param>
        /// <returns>聚合组列表</returns>
        public static List<int> GetLacpGroups(string devId,int type)
        {
            if (string.IsNullOrEmpty(devId))
            {
                return null;
            }

            IQueryable<LACPLinkAggregationInfoEntity> query =
                from t in dataCollection.AsQueryable<LACPLinkAggregationInfoEntity>()
                where t.DevId == devId
                select t;
            List<LACPLinkAggregationInfoEntity> list=MongoDBOP.DBToList<LACPLinkAggregationInfoEntity>(query);
            if (list != null && list.Any())
            {
                List<int> groupIds = new List<int>();
                foreach (var item in list)
                {
                    // Type 0 keeps groups with no flooding port or no active port, type 1 keeps
                    // groups with an active port, and any other value keeps all. Example: group 5
                    // (ActivePort "1,2", FloodingPort 3) and group 6 (ActivePort empty,
                    // FloodingPort 0) give [6] for type 0, [5] for type 1 and [5, 6] otherwise. A
                    // group with an active port but FloodingPort 0 or less matches both 0 and 1.
                    if (type == 0)
                    {
                        if (item.FloodingPort <= 0 || string.IsNullOrEmpty(item.ActivePort))
                        {
                            groupIds.Add(item.PortIndex);
                        }
                    }
                    else if (type == 1)
                    {
                        if (!string.IsNullOrEmpty(item.ActivePort))
                        {
                            groupIds.Add(item.PortIndex);
                        }
                    }
                    else
                    {
                        groupIds.Add(item.PortIndex);
                    }
                }
                return groupIds;

            }

            // No device records gives null, whereas records that all fail the filter give an empty
            // list.
            return null;
        }


        public static void UpdateDataCollection()
        {
            var query = dataCollection.FindAll();
            List<LACPLinkAggregationInfoEntity> list = MongoDBOP.DBToList<LACPLinkAggregationInfoEntity>(query);

            for (int i = 0; i < list.Count; i++)
            {
                LACPLinkAggregationInfoEntity entity = list[i];
                // Only records with a PortList but no MemberPorts are parsed and written back, so
                // records already converted are skipped and a second run changes nothing further.
                if (!string.IsNullOrEmpty(entity.PortList) && entity.MemberPorts==null)
                {
                    entity.MemberPorts = CommonUtils.GetPortListFromString(entity.PortList);
                    MongoDBOP.DBSave<LACPLinkAggregationInfoEntity>(dataCollection, entity);
                }
            }
        }


        /// <summary>
        /// 取得聚合链路中活动的端口号字符串
        /// </summary>
        /// <param name="item">聚合链路信息</param>
        /// <returns>活动端口号字符串</returns>
        public static string GetActivePort(LACPLinkAggregationInfoEntity item)
        {
            if (item == null)
            {
                return null;
            }
            if (!string.IsNullOrEmpty(item.ActivePort))
            {
                return item.ActivePort;
            }
            // Groups typed "LACP" try the actor oper state first and the speed rule second, and
            // any other type reverses the order. An empty string from the first method counts as
            // no answer, so the second one still runs; null comes back when neither finds a port.
            if (item.PortType == "LACP")
            {
                string activePort = GetActivePortStrByDynamic(item.DevId, item);
                if (string.IsNullOrEmpty(activePort))
                {
                    activePort = GetActivePortStrByStatic(item.DevId, item);

                }
                if (!string.IsNullOrEmpty(activePort))
                {
                    return activePort;
                }
            }
            else
            {
                string activePort = GetActivePortStrByStatic(item.DevId, item);
                if (string.IsNullOrEmpty(activePort))
                {
                    activePort = GetActivePortStrByDynamic(item.DevId, item);
                }
                if (!string.IsNullOrEmpty(activePort))
                {
                    return activePort;
                }
            }

            return null;
        }

        private static string GetActivePortStrByDynamic(string devId, LACPLinkAggregationInfoEntity item)
        {
            // Members are read from PortList, not MemberPorts, so this also works on records that
            // were never backfilled.
            List<int> portList = CommonUtils.GetPortListFromString(item.PortList);
            if (portList == null || portList.Count == 0)
            {
                return null;
            }
            try
            {

                string result = "";

                for (int i = 0; i < portList.Count; i++)
                {
                    string actorOperState = Dot3adAggPortAccess.GetPortActorOperState(item.DevId, portList[i]);
                    if (!string.IsNullOrEmpty(actorOperState))
                    {
                        // The state string is turned into bytes with the platform default encoding
                        // and written out as eight bits per byte, most significant first.
                        byte[] data = System.Text.Encoding.Default.GetBytes(actorOperState);

                        StringBuilder sb = new StringBuilder(data.Length * 8);
                        foreach (byte b in data)
                        {
                            sb.Append(Convert.ToString(b, 2).PadLeft(8, '0'));
                        }

                        // Character 5 of that bit string is the bit of value 4 in the first byte.
                        // For example, a first byte of 0x3D gives 00111101, whose character 5 is
                        // 1, so the port counts as active.
                        if (sb.ToString().Substring(5, 1) == "1")
                        {
                            if (result != "")
                            {
                                result += ",";
                            }
                            result += portList[i];
                        }
                    }
                }
                // Active ports are joined with commas, as in "3,4"; members that have states but
                // none active give an empty string, not null.
                return result;
            }
            catch (Exception ex)
            {
                // A failure in the lookup or the bit test is logged at Error grade and returned as
                // null, so GetActivePort moves on to its other method.
                Singleton.WriteException(ex, DiagnoseGrade.Error, true);
                return null;
            }
        }

        private static string GetActivePortStrByStatic(string devId, LACPLinkAggregationInfoEntity item)
        {
            if (string.IsNullOrEmpty(devId) || item == null)
            {
                return null;
            }

            List<int> portList = CommonUtils.GetPortListFromString(item.PortList);
            if (portList == null || portList.Count == 0)
            {
                return null;
            }
            try
            {
                List<int> lfport = new List<int>();

                PortInfo port0 = null;
                // Only members with ifOperStatus 1 are considered. port0 tracks the fastest such
                // port, keeping the first one seen on ties. lfport collects ports while every
                // considered port has port0's speed; the first port with a different speed nulls
                // it for good, because equal-speed ports are added only while it is non-null.
                for (int i = 0; i < portList.Count; i++)
                {
                    PortInfo port1 = PortInfoAccess.GetPortInfo(item.DevId, portList[i]);
                    if (port1.ifOperStatus == 1)
                    {
                        if (port0 == null)
                        {
                            port0 = port1;
                            lfport.Add(portList[i]);
                        }
                        else if (port1.ifSpeed > port0.ifSpeed)
                        {
                            port0 = port1;
                            lfport = null;
                        }
                        else if (port1.ifSpeed < port0.ifSpeed)
                        {
                            lfport = null;
                        }
                        else if (lfport != null)
                        {
                            lfport.Add(portList[i]);
                        }
                    }
                }
                // Equal speeds give all considered ports, comma-joined, and mixed speeds give only
                // the fastest port's ifIndex. Example: members 1, 2, 3 up at 1000, 1000, 100 build
                // lfport [1, 2] and then null it, so port 1's ifIndex is returned.
                if (lfport != null && lfport.Count > 0)
                {
                    string result = "";
                    for (int i = 0; i < lfport.Count; i++)
                    {
                        if (result != "")
                        {
                            result += ",";
                        }
                        result += lfport[i];
                    }
                    return result;
                }
                if (port0 != null)
                {
                    return port0.ifIndex.ToString();
                }
                return null;
            }
            catch (Exception ex)
            {
                Singleton.WriteException(ex, DiagnoseGrade.Error, true);
                return null;
            }
        }
    }

}
