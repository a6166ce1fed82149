/*
 * Stores port records in "Snr_PortInterface" and reads them per device. Most single-port getters
 * go through GetPortInfo(devId, ifIndex), which takes the first record matching the device and
 * interface index; each getter returns a fallback of null or 0 when devId is empty or no port
 * matches. The batch status lookup loads the whole collection and matches "DeviceID_ifIndex" keys
 * in memory. The shared static collection is bound by the static constructor before first use.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using MongoDB.Driver;
using MongoDB.Driver.Linq;
using System.Linq.Expressions;
using MongoDB.Bson;

using RennoNor.MitaLix.Common.Tools;

namespace RennoNor.MitaLix.CoreServerData
{
    public partial class PortInfoAccess
    {
        private static MongoCollection<PortInfo> dataCollection = null;

        #region 静态函数
        static PortInfoAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<PortInfo>("Snr_PortInterface");
        }
        #endregion

        #region 复合查询
        /// <summary>
        /// 通过DevId和端口索引，获取端口ID
        /// </summary>
        /// <param name="devId"></param>
        /// <param name="portIndex"></param>
        /// <returns></returns>
        public static string GetPortInfoId(string devId, int portIndex)
        {
            if (!string.IsNullOrEmpty(devId))
            {
                var info = GetPortInfo(devId, portIndex);
                if (info != null)
                {
                    return info._id;
                }
            }
            return null;
        }

        /// <summary>
        /// 通过DevId和端口索引，获取端口名称
        /// </summary>
        /// <param name="devId"></param>
        /// <param name="portIndex"></param>
        /// <returns></returns>
        public static string GetPortName(string devId, int portIndex)
        {
            if (!string.IsNullOrEmpty(devId))
            {
                var info = GetPortInfo(devId, portIndex);
                if (info != null)
                {
                    return info.ifName;
                }
            }
            return null;
        }
        #endregion
        
        /// <summary>
        /// 更新端口信息
        /// </summary>
        public static void UpdateInfo(PortInfo portInfo)
        {
            if (portInfo != null &&
                !string.IsNullOrEmpty(portInfo._id))
            {
                // Records without an _id are skipped, so this never creates an id the way SaveInfo
                // does.
                MongoDBOP.DBSave(dataCollection, portInfo);
            }
        }

        /// <summary>
        /// 保存端口信息
        /// </summary>
        public static void SaveInfo(PortInfo portInfo)
        {
            if (portInfo != null)
            {
                if (string.IsNullOrEmpty(portInfo._id))
                {
                    portInfo._id = Helper.GetMongoId();
                }

                MongoDBOP.DBInsert(dataCollection, portInfo);
            }
        }

        /// <summary>
        /// 通过DevId和端口索引，获取端口速度
        /// </summary>
        /// <param name="devId"></param>
        /// <param name="ifIndex"></param>
        /// <returns></returns>
        public static Int64 GetPortSpeed(string devId, int ifIndex)
        {
            if (string.IsNullOrEmpty(devId))
            {
                // 0 is the fallback, which cannot be told apart from a port whose stored speed is
                // 0.
                return 0;
            }

            var info = GetPortInfo(devId, ifIndex);
            if (info != null)
            {
                return info.ifSpeed;
            }
            return 0;
        }


        /// <summary>
        /// 通过DevId和端口索引，获取端口状态
        /// </summary>
        /// <param name="devId"></param>
        /// <param name="ifIndex"></param>
        /// <returns></returns>
        public static int GetPortStatus(string devId, int ifIndex)
        {
            if (string.IsNullOrEmpty(devId))
            {
                return 0;
            }

            var info = GetPortInfo(devId, ifIndex);
            if (info != null)
            {
                return info.ifOperStatus;
            }
            // As with speed, 0 also stands for an unknown device or port, the same as a stored
            // status of 0.
            return 0;
        }


        /// <summary>
        /// 通过DevId和端口索引，获取多个端口结果 idPortStrs id_portIndex
        /// </summary>
        /// <param name="idPortStrs"></param>
        /// <returns></returns>
        public static Dictionary<string, int> GetPortStatus(List<string> idPortStrs)
        {
            if (idPortStrs == null || !idPortStrs.Any())
            {
                // Null only for null or empty input; any other call returns a dictionary.
                return null;
            }

            Dictionary<string, int> result = new Dictionary<string, int>();

            var table = dataCollection.AsQueryable();

            Expression<Func<PortInfo, PortInfo>> selectFunc = info => info;
            // The identity projection has no filter, so every port document in the collection is
            // loaded, not just those of the listed devices.
            var datas = table.Select(selectFunc);

            var infoList = MongoDBOP.DBToList(datas);

            if (infoList != null && infoList.Any())
            {
                foreach (var portInfo in infoList)
                {
                    // Builds the key in the caller's format, e.g. DeviceID "abc" with ifIndex 3
                    // gives "abc_3", which must match an entry exactly.
                    string idPortStr = string.Format("{0}_{1}", portInfo.DeviceID, portInfo.ifIndex);
                    // When two records produce the same key, the first one read is kept; requested
                    // keys with no matching port are simply absent from the result.
                    if (idPortStrs.Contains(idPortStr) && !result.ContainsKey(idPortStr))
                    {
                        result.Add(idPortStr, portInfo.ifOperStatus);
                    }
                }
            }

            return result;
        }


        /// <summary>
        /// All ports of the device; null when the query fails.
        /// </summary>
        public static List<PortInfo> GetPortInfo(string devId)
        {
            return MongoDBOP.DBToList(dataCollection.AsQueryable().Where(p => p.DeviceID == devId));
        }

        /// <summary>
        /// The port of the device with this index; null when there is none.
        /// </summary>
        public static PortInfo GetPortInfo(string devId, int ifIndex)
        {
            List<PortInfo> infos = MongoDBOP.DBToList(dataCollection.AsQueryable().Where(p => p.DeviceID == devId && p.ifIndex == ifIndex));
            // If several records share device and index, the first one returned is used.
            return infos != null ? infos.FirstOrDefault() : null;
        }
    }


}
