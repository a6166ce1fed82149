/*
 * Reads device system information from the "Dvc_BaseSysInfo" collection and looks it up by device
 * id. A static constructor binds the shared collection field before first use, and
 * SetDataCollection can rebind it. The id-based lookups remove duplicate ids first and return null
 * for a null or empty id list. They then either return the matched records as a list or index them
 * by DevId.
 */
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    public class DevSystemInfoAccess
    {
        private static MongoCollection<DevSystemInfo> dataCollection;

        static DevSystemInfoAccess()
        {
             SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<DevSystemInfo>("Dvc_BaseSysInfo");
        }

        /// <summary>
        /// 获取设备的系统信息，按设备Id分组
        /// </summary>
        public static Dictionary<string, DevSystemInfo> GetSystemInfoDic(List<string> devIds)
        {
            // Callers must handle two empty outcomes: null when no ids are given, and an empty
            // dictionary when ids are given but nothing matches.
            if (devIds != null && devIds.Any())
            {
                devIds = devIds.Distinct().ToList();//去除重复
                var dic = new Dictionary<string, DevSystemInfo>();
                var query = dataCollection.AsQueryable<DevSystemInfo>().Where(info => devIds.Contains(info.DevId));
                var list = query.DBToList<DevSystemInfo>();
                
                if (list != null && list.Any())
                {
                    foreach (var device in list)
                    {
                        // Records with an empty DevId are dropped, and when several records share
                        // a DevId the first one returned wins. For example, two records for "d1"
                        // give one entry.
                        if (!string.IsNullOrEmpty(device.DevId) && !dic.ContainsKey(device.DevId))
                        {
                            dic.Add(device.DevId, device);
                        }
                    }
                }
                return dic;
            }

            return null;
        }

        /// <summary>
        /// 获取设备的基本系统信息
        /// </summary>
        public static List<DevSystemInfo> GetDevBaseInfo(List<string> devIds)
        {
            if (devIds != null && devIds.Any())
            {
                devIds = devIds.Distinct().ToList();//去除重复
                var query = dataCollection.AsQueryable<DevSystemInfo>().Where(info => devIds.Contains(info.DevId))
                    .Select(info => info as DevSystemInfo);
                return query.DBToList<DevSystemInfo>();
            }

            return null;
        }

        /// <summary>
        /// 硬件模拟实物图支持情况：获取支持实物图硬件的设备
        /// </summary>
        public static List<string> GetSupportPanelDevIds()
        {
            // Both flags must be true. Only DevId is returned, and nothing removes duplicates, so
            // a device with several matching records appears more than once.
            var query = dataCollection.AsQueryable<DevSystemInfo>()
                        .Where(info => info.isSupport && info.SupportPanel == true)
                        .Select(info => info.DevId);
            return query.DBToList<string>();
        }
    }
}
