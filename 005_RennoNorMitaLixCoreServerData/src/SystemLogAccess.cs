/*
 * Writes system and user log entries to the Log_SystemLog collection and searches them, using one
 * static handle bound by the static constructor. WriteLogOfSystem passes fixed values to WriteLog.
 * WriteLogOfUser builds its entry itself with a caller-supplied time. Every insert is sent without
 * waiting for the server to acknowledge it.
 */
using System.Collections.Generic;

using MongoDB.Bson;
using MongoDB.Driver.Builders;
using MongoDB.Driver;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 系统日志访问对象
    /// </summary>
    public class SystemLogAccess
    {
        /// <summary>
        /// 数据访问对象
        /// </summary>
        static MongoCollection<SystemLog> dataCollection;

        /// <summary>
        /// 构造函数
        /// </summary>
        static SystemLogAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// 设置数据库访问对象
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<SystemLog>("Log_SystemLog");
        }

        /// <summary>
        /// 记录系统日志
        /// </summary>
        public static void WriteLogOfSystem(string action)
        {
            // The entry gets subject "CoreServer", authority "sys", no object, System as its
            // source and the current time.
            WriteLog(action, "CoreServer", null, "sys", LogSource.System);
        }

        /// <summary>
        /// 记录行为日志
        /// </summary>
        /// <param name="action">动作</param>
        /// <param name="accountId">账户标识</param>
        /// <param name="subjectName">主语</param>
        public static void WriteLogOfUser(string action, string accountId, string subjectName, System.DateTime createTime)
        {
            // Unlike WriteLog, this method uses the caller's time, puts accountId into Authority,
            // and leaves Object, OtherParam and Machine unset.
            SystemLog log = new SystemLog();
            log._id = Helper.GetMongoId();
            log.CreateTime = createTime;
            log.Source = LogSource.User;
            log.Action = action;
            log.Subject = subjectName;
            log.Authority = accountId;
            // An Unacknowledged write concern returns without waiting for the server, so a failed
            // insert is not reported to the caller.
            MongoDBOP.DBInsert<SystemLog>(dataCollection, log, MongoDB.Driver.WriteConcern.Unacknowledged);
        }

        /// <summary>
        /// 记录日志
        /// </summary>
        /// <param name="action">动作</param>
        /// <param name="subjectName">主语</param>
        /// <param name="objectName">宾语</param>
        /// <param name="authority">权限</param>
        /// <param name="source">来源</param>
        public static void WriteLog(string action, string subjectName, string objectName, string authority, LogSource source, bool isDiscover = false, List<string> param = null)
        {
            SystemLog log = new SystemLog();
            log._id = Helper.GetMongoId();
            log.CreateTime = System.DateTime.Now;
            log.Source = source;
            log.Action = action;
            log.Object = objectName;
            log.Subject = subjectName;
            log.OtherParam = param;
            // On the discovery path the subject is treated as a probe SN and param is discarded.
            // OtherParam holds only that SN, and Subject becomes the probe's name if a non-overdue
            // probe matches. For example, subject "S1" with a matching probe named "Lab" stores
            // Subject "Lab" and OtherParam ["S1"]. With no match, Subject stays "S1".
            if (isDiscover)
            {
                log.OtherParam = new List<string> {subjectName };
                ProbeBase probe = ProbeBaseAccess.GetNotOverdueProbeBySN(subjectName);
                if (probe != null)
                {
                    log.Subject = probe.Name;
                }
            }
            log.Authority = authority;
            // Machine marks entries that came through the discovery path.
            log.Machine = isDiscover;
            MongoDBOP.DBInsert<SystemLog>(dataCollection, log, MongoDB.Driver.WriteConcern.Unacknowledged);
        }

        /// <summary>
        /// 搜索
        /// </summary>
        /// <returns></returns>
        public static List<SystemLog> Search(MongoSearch search, ref MongoPage page)
        {
            // page is passed by ref, so the search can write paging results back into the caller's
            // variable.
            return search.Search<SystemLog>(dataCollection, ref page);
        }

        /// <summary>
        /// 搜索
        /// </summary>
        /// <returns></returns>
        public static List<SystemLog> Search(MongoSearch search, IMongoFields fields)
        {
            // This overload takes no page and returns the list limited to the given fields.
            return search.SearchList<SystemLog>(dataCollection, fields);
        }
    }
}
