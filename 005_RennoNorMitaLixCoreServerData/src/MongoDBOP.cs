/*
 * Wraps most legacy MongoDB driver calls as extension methods that keep database exceptions from
 * reaching the caller, and opens the database connection. Each wrapped call first checks
 * NoDBService. When that is set the driver is not touched and a fallback comes back: null for
 * write results, default(T) for single reads, an empty list, or 0. Socket and
 * MongoConnectionException failures go to DealWithError, which raises the shared database error
 * state in DataBaseConfig. Any other exception is written to Diagnose and swallowed, yielding the
 * same fallback. RunDB builds the connection through GetConn and probes it, retrying once with
 * stored credentials.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.Common;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using System.Net;
using MongoDB.Bson;
using System.Xml.Linq;
using MongoDB.Bson.Serialization;
using System.ServiceProcess;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 支持原先 数据库断开连接的 处理方法
    /// </summary>
    public static class MongoDBOP
    {
        /// <summary>
        /// Code passed to DataBaseConfig.SetDBAccessError for every connection failure that
        /// DealWithError accepts.
        /// </summary>
        private const string linkError = "DBLinkError";

        /// <summary>
        /// Address text whose connection errors are ignored: DealWithError skips any exception
        /// whose message contains it. While it is null or empty, no error is skipped.
        /// </summary>
        public static string OldIP
        {
            get;
            set;
        }

        /// <summary>
        /// 无数据服务，则是试用模式。
        /// </summary>
        public static bool NoDBService
        {
            // Read at the start of each wrapped call rather than cached, so switching it takes
            // effect on the next call.
            get;
            set;
        }

        /// <summary>
        /// Handed to DataBaseConfig.DBErrorAction on a connection error only while that slot is
        /// still empty. Later changes here are not copied once the slot is filled.
        /// </summary>
        public static Action<string> DBErrorAction
        {
            get;
            set;
        }


        #region MongoCollection
        /// <summary>
        /// Returns the driver's write result, or null when NoDBService is set or the insert failed.
        /// Callers cannot tell those two cases apart by the result.
        /// </summary>
        public static WriteConcernResult DBInsert<T>(this MongoCollection<T> collection, T newData)
        {
            try
            {
                if (!MongoDBOP.NoDBService)
                {
                    return collection.Insert<T>(newData);
                }
            }
            catch (System.Net.Sockets.SocketException se)
            {
                // Connection-level failures are not logged with collection and data here; they
                // only feed DealWithError.
                DealWithError(se);
            }
            catch (MongoDB.Driver.MongoConnectionException mce)
            {
                DealWithError(mce);
            }
            catch (Exception e)
            {
                // The log line carries the collection's full name and the document as JSON, so a
                // failing insert can be matched to its data.
                Diagnose.Singleton.WriteMsg("MongoCollection DBInsert Error.collection:" + collection.FullName + ";data:" + newData.ToJson<T>(), DiagnoseGrade.Core, true);
                Diagnose.Singleton.WriteException(e, DiagnoseGrade.Core, true);
            }
            return null;
        }

        /// <summary>
        /// Same as the overload above, but passes writeConcern to the driver, which decides how
        /// much acknowledgement the insert waits for.
        /// </summary>
        public static WriteConcernResult DBInsert<T>(this MongoCollection<T> collection, T newData, WriteConcern writeConcern)
        {
            try
            {
                if (!MongoDBOP.NoDBService)
                {
                    return collection.Insert<T>(newData, writeConcern);
                }
            }
            catch (System.Net.Sockets.SocketException se)
            {
                DealWithError(se);
            }
            catch (MongoDB.Driver.MongoConnectionException mce)
            {
                DealWithError(mce);
            }
            catch (Exception e)
            {
                Diagnose.Singleton.WriteMsg("MongoCollection DBInsert Error.collection:" + collection.FullName + ";data:" + newData.ToJson<T>(), DiagnoseGrade.Core, true);
                Diagnose.Singleton.WriteException(e, DiagnoseGrade.Core, true);
            }
            return null;
        }


        /// <summary>
        /// Inserts the whole list in one batch call and returns the driver's results. On error or
        /// with NoDBService it returns null, not an empty sequence.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<WriteConcernResult> DBBatchInsert<T>(this MongoCollection<T> collection, System.Collections.Generic.List<T> newData)
        {
            try
            {
                if (!MongoDBOP.NoDBService)
                {
                    return collection.InsertBatch(newData);
                }
            }
            catch (System.Net.Sockets.SocketException se)
            {
                DealWithError(se);
            }
            catch (MongoDB.Driver.MongoConnectionException mce)
            {
                DealWithError(mce);
            }
            catch (Exception e)
            {
                // Serializes the entire list into the log message, so a large batch gives a large
                // log entry.
                Diagnose.Singleton.WriteMsg("MongoCollection DBBatchInsert Error.collection:" + collection.FullName + ";data:" + newData.ToJson<System.Collections.Generic.List<T>>(), DiagnoseGrade.Core, true);
                Diagnose.Singleton.WriteException(e, DiagnoseGrade.Core, true);
            }
            return null;
        }

        public static System.Collections.Generic.IEnumerable<WriteConcernResult> DBBatchInsert<T>(this MongoCollection<T> collection, System.Collections.Generic.List<T> newData, WriteConcern writeConcern)
        {
            try
            {
                if (!MongoDBOP.NoDBService)
                {
                    return collection.InsertBatch(newData, writeConcern);
                }
            }
            catch (System.Net.Sockets.SocketException se)
            {
                DealWithError(se);
            }
            catch (MongoDB.Driver.MongoConnectionException mce)
            {
                DealWithError(mce);
            }
            catch (Exception e)
            {
                Diagnose.Singleton.WriteMsg("MongoCollection DBBatchInsert Error.collection:" + collection.FullName + ";data:" + newData.ToJson<System.Collections.Generic.List<T>>(), DiagnoseGrade.Core, true);
                Diagnose.Singleton.WriteException(e, DiagnoseGrade.Core, true);
            }
            return null;
        }

        /// <summary>
        /// Save inserts the document, or replaces the stored one with the same _id. As with insert,
        /// the fallback is null.
        /// </summary>
        public static WriteConcernResult DBSave<T>(this MongoCollection<T> collection, T newData)
        {
            try
            {
                if (!MongoDBOP.NoDBService)
                {
                    return collection.Save<T>(newData);
                }
            }
            catch (System.Net.Sockets.SocketException se)
            {
                DealWithError(se);
            }
            catch (MongoDB.Driver.MongoConnectionException mce)
            {
                DealWithError(mce);
            }
            catch (Exception e)
            {
                Diagnose.Singleton.WriteMsg("MongoCollection DBSave Error.collection:" + collection.FullName + ";data:" + newData.ToJson<T>(), DiagnoseGrade.Core, true);
                Diagnose.Singleton.WriteException(e, DiagnoseGrade.Core, true);
            }
            return null;
        }

        public static WriteConcernResult DBSave<T>(this MongoCollection<T> collection, T newData, WriteConcern writeConcern)
        {
            try
            {
                if (!MongoDBOP.NoDBService)
                {
                    return collection.Save<T>(newData, writeConcern);
                }
            }
            catch (System.Net.Sockets.SocketException se)
            {
                DealWithError(se);
            }
            catch (MongoDB.Driver.MongoConnectionException mce)
            {
                DealWithError(mce);
            }
            catch (Exception e)
            {
                Diagnose.Singleton.WriteMsg("MongoCollection DBSave Error.collection:" + collection.FullName + ";data:" + newData.ToJson<T>(), DiagnoseGrade.Core, true);
                Diagnose.Singleton.WriteException(e, DiagnoseGrade.Core, true);
            }
            return null;
        }

        /// <summary>
        /// Applies update to every document matching query because UpdateFlags.Multi is set. A null
        /// result means the update was skipped or failed.
        /// </summary>
        public static WriteConcernResult DBUpdate<T>(this MongoCollection<T> collection, IMongoQuery query, IMongoUpdate update)
        {
            try
            {
                if (!MongoDBOP.NoDBService)
                {
                    return collection.Update(query, update, UpdateFlags.Multi);
                }
            }
            catch (System.Net.Sockets.SocketException se)
            {
                DealWithError(se);
            }
            catch (MongoDB.Driver.MongoConnectionException mce)
            {
                DealWithError(mce);
            }
            catch (Exception e)
            {
                Diagnose.Singleton.WriteMsg("MongoCollection DBUpdate Error.collection:" + collection.FullName, DiagnoseGrade.Core, true);
                Diagnose.Singleton.WriteException(e, DiagnoseGrade.Core, true);
            }
            return null;
        }

        public static WriteConcernResult DBUpdate<T>(this MongoCollection<T> collection, IMongoQuery query, IMongoUpdate update, WriteConcern writeConcern)
        {
            try
            {
                if (!MongoDBOP.NoDBService)
                {
                    return collection.Update(query, update, UpdateFlags.Multi, writeConcern);
                }
            }
            catch (System.Net.Sockets.SocketException se)
            {
                DealWithError(se);
            }
            catch (MongoDB.Driver.MongoConnectionException mce)
            {
                DealWithError(mce);
            }
            catch (Exception e)
            {
                Diagnose.Singleton.WriteMsg("MongoCollection DBUpdate Error.collection:" + collection.FullName, DiagnoseGrade.Core, true);
                Diagnose.Singleton.WriteException(e, DiagnoseGrade.Core, true);
            }
            return null;
        }

        /// <summary>
        /// This overload takes the flags from the caller, so UpdateFlags.None changes only the
        /// first match and UpdateFlags.Upsert may insert a document.
        /// </summary>
        public static WriteConcernResult DBUpdate<T>(this MongoCollection<T> collection, IMongoQuery query, IMongoUpdate update, UpdateFlags updateFlags, WriteConcern writeConcern)
        {
            try
            {
                if (!MongoDBOP.NoDBService)
                {
                    return collection.Update(query, update, updateFlags, writeConcern);
                }
            }
            catch (System.Net.Sockets.SocketException se)
            {
                DealWithError(se);
            }
            catch (MongoDB.Driver.MongoConnectionException mce)
            {
                DealWithError(mce);
            }
            catch (Exception e)
            {
                Diagnose.Singleton.WriteMsg("MongoCollection DBUpdate Error.collection:" + collection.FullName, DiagnoseGrade.Core, true);
                Diagnose.Singleton.WriteException(e, DiagnoseGrade.Core, true);
            }
            return null;
        }

        /// <summary>
        /// Removes every document matching query. The log entry here has no collection name.
        /// </summary>
        public static WriteConcernResult DBRemove<T>(this MongoCollection<T> collection, IMongoQuery query)
        {
            try
            {
                if (!MongoDBOP.NoDBService)
                {
                    return collection.Remove(query);
                }
            }
            catch (System.Net.Sockets.SocketException se)
            {
                DealWithError(se);
            }
            catch (MongoDB.Driver.MongoConnectionException mce)
            {
                DealWithError(mce);
            }
            catch (Exception e)
            {
                Diagnose.Singleton.WriteMsg("MongoCollection DBRemove Error.", DiagnoseGrade.Core, true);
                Diagnose.Singleton.WriteException(e, DiagnoseGrade.Core, true);
            }
            return null;
        }

        public static WriteConcernResult DBRemove<T>(this MongoCollection<T> collection, IMongoQuery query, WriteConcern writeConcern)
        {
            try
            {
                if (!MongoDBOP.NoDBService)
                {
                    return collection.Remove(query, writeConcern);
                }
            }
            catch (System.Net.Sockets.SocketException se)
            {
                DealWithError(se);
            }
            catch (MongoDB.Driver.MongoConnectionException mce)
            {
                DealWithError(mce);
            }
            catch (Exception e)
            {
                Diagnose.Singleton.WriteMsg("MongoCollection DBRemove Error.", DiagnoseGrade.Core, true);
                Diagnose.Singleton.WriteException(e, DiagnoseGrade.Core, true);
            }
            return null;
        }

        /// <summary>
        /// Works on the non-generic MongoCollection and deletes every document in it, while the
        /// collection itself stays.
        /// </summary>
        public static WriteConcernResult DBRemoveAll(this MongoCollection collection)
        {
            try
            {
                if (!MongoDBOP.NoDBService)
                {
                    return collection.RemoveAll();
                }
            }
            catch (System.Net.Sockets.SocketException se)
            {
                DealWithError(se);
            }
            catch (MongoDB.Driver.MongoConnectionException mce)
            {
                DealWithError(mce);
            }
            catch (Exception e)
            {
                Diagnose.Singleton.WriteMsg("MongoCollection DBRemoveAll Error:collection:" + collection.FullName, DiagnoseGrade.Core, true);
                Diagnose.Singleton.WriteException(e, DiagnoseGrade.Core, true);
            }
            return null;
        }

        public static WriteConcernResult DBRemoveAll(this MongoCollection collection, WriteConcern writeConcern)
        {
            try
            {
                if (!MongoDBOP.NoDBService)
                {
                    return collection.RemoveAll(writeConcern);
                }
            }
            catch (System.Net.Sockets.SocketException se)
            {
                DealWithError(se);
            }
            catch (MongoDB.Driver.MongoConnectionException mce)
            {
                DealWithError(mce);
            }
            catch (Exception e)
            {
                Diagnose.Singleton.WriteMsg("MongoCollection DBRemoveAll Error:collection:" + collection.FullName, DiagnoseGrade.Core, true);
                Diagnose.Singleton.WriteException(e, DiagnoseGrade.Core, true);
            }
            return null;
        }

        /// <summary>
        /// Returns the first match, or default(T) (null for class types) when nothing matches,
        /// NoDBService is set, or the call failed.
        /// </summary>
        public static T DBFindOne<T>(this MongoCollection<T> collection, IMongoQuery query)
        {
            try
            {
                if (!MongoDBOP.NoDBService)
                {
                    return collection.FindOne(query);
                }
            }
            catch (System.Net.Sockets.SocketException se)
            {
                DealWithError(se);
            }
            catch (MongoDB.Driver.MongoConnectionException mce)
            {
                DealWithError(mce);
            }
            catch (Exception e)
            {
                Diagnose.Singleton.WriteMsg("MongoCollection DBFindOne Error.collection:" + collection.FullName, DiagnoseGrade.Core, true);
                Diagnose.Singleton.WriteException(e, DiagnoseGrade.Core, true);
            }
            return default(T);
        }
        /// <summary>
        /// Not wrapped: the driver cursor runs its query only when enumerated, so errors appear
        /// there, for example inside DBToList, which does catch them. NoDBService is not checked
        /// here.
        /// </summary>
        public static MongoCursor<T> DBFind<T>(this MongoCollection<T> collection, IMongoQuery query)
        {
            var result = collection.Find(query);
            return result;
        }
        public static MongoCursor<T> DBFindAll<T>(this MongoCollection<T> collection)
        {
            // Same as DBFind but with no filter, so the cursor streams the whole collection when
            // enumerated.
            var result = collection.FindAll();
            return result;
        }
        #endregion

        #region IQueryable

        #endregion
        /// <summary>
        /// The query executes inside this try block when FirstOrDefault runs, so connection errors
        /// are caught here. Other errors are logged by message only, without the exception.
        /// </summary>
        public static T DBFirstOrDefault<T>(this IQueryable<T> query)
        {
            try
            {
                if (!MongoDBOP.NoDBService)
                {
                    return query.FirstOrDefault();
                }
            }
            catch (System.Net.Sockets.SocketException se)
            {
                DealWithError(se);
            }
            catch (MongoDB.Driver.MongoConnectionException mce)
            {
                DealWithError(mce);
            }
            catch (Exception e)
            {
                Diagnose.Singleton.WriteMsg("IQueryable DBFirstOrDefault Error.", DiagnoseGrade.Core, true);
            }
            return default(T);
        }

        /// <summary>
        /// Returns an empty list rather than null on failure or with NoDBService, so callers can
        /// iterate the result without a null check.
        /// </summary>
        public static System.Collections.Generic.List<T> DBToList<T>(this IQueryable<T> query)
        {
            try
            {
                if (!MongoDBOP.NoDBService)
                {
                    return query.ToList();
                }
            }
            catch (System.Net.Sockets.SocketException se)
            {
                DealWithError(se);
            }
            catch (MongoDB.Driver.MongoConnectionException mce)
            {
                DealWithError(mce);
            }
            catch (Exception e)
            {
                Diagnose.Singleton.WriteMsg("IQueryable DBToList Error.", DiagnoseGrade.Core, true);
            }
            return new System.Collections.Generic.List<T>();
        }

        /// <summary>
        /// Enumerates a cursor from DBFind or DBFindAll, which is where their query actually runs
        /// and where its failures are caught.
        /// </summary>
        public static System.Collections.Generic.List<T> DBToList<T>(this MongoCursor<T> query)
        {
            try
            {
                if (!MongoDBOP.NoDBService)
                {
                    return query.ToList();
                }
            }
            catch (System.Net.Sockets.SocketException se)
            {
                DealWithError(se);
            }
            catch (MongoDB.Driver.MongoConnectionException mce)
            {
                DealWithError(mce);
            }
            catch (Exception e)
            {
                Diagnose.Singleton.WriteMsg("MongoCursor DBToList Error.", DiagnoseGrade.Core, true);
            }
            return new System.Collections.Generic.List<T>();
        }

        /// <summary>
        /// Counts through LINQ and returns 0 when skipped or failed, which looks the same as a
        /// query with no matches.
        /// </summary>
        public static int DBCount<T>(this IQueryable<T> query)
        {
            try
            {
                if (!MongoDBOP.NoDBService)
                {
                    return query.Count();
                }
            }
            catch (System.Net.Sockets.SocketException se)
            {
                DealWithError(se);
            }
            catch (MongoDB.Driver.MongoConnectionException mce)
            {
                DealWithError(mce);
            }
            catch (Exception e)
            {
                Diagnose.Singleton.WriteMsg("IQueryable DBCount Error.", DiagnoseGrade.Core, true);
            }
            return 0;
        }

        /// <summary>
        /// Server-side count of documents matching query, as a long. It returns 0 on failure or
        /// with NoDBService.
        /// </summary>
        public static long DBCount<T>(this MongoCollection<T> conn, IMongoQuery query)
        {
            try
            {
                if (!MongoDBOP.NoDBService)
                {
                    return conn.Count(query);
                }
            }
            catch (System.Net.Sockets.SocketException se)
            {
                DealWithError(se);
            }
            catch (MongoDB.Driver.MongoConnectionException mce)
            {
                DealWithError(mce);
            }
            catch (Exception e)
            {
                Diagnose.Singleton.WriteMsg("MongoCollection DBCount Error.", DiagnoseGrade.Core, true);
            }
            return 0;
        }

        /// <summary>
        /// 处理断开数据库连接的消息。
        /// </summary>
        /// <param name="ex"></param>
        private static void DealWithError(Exception ex)
        {
            // Acts only when OldIP is empty, or when the message is non-empty and does not mention
            // OldIP. With OldIP set, an error whose message names it or has no text is ignored.
            if (string.IsNullOrEmpty(OldIP)
                || (!string.IsNullOrEmpty(ex.Message)
                && !ex.Message.Contains(OldIP)))
            {
                if (!DataBaseConfig.NeedDBError)
                {
                    // This method sets the shared error flag but never clears it.
                    DataBaseConfig.NeedDBError = true;
                }
                if (DataBaseConfig.DBErrorAction == null)
                {
                    // Copies this class's handler in only when DataBaseConfig has none, so an
                    // existing handler is kept.
                    DataBaseConfig.DBErrorAction = DBErrorAction;
                }

                // Reports every accepted failure under the fixed linkError code, whatever its
                // exception type or message.
                DataBaseConfig.SetDBAccessError(linkError);
            }
        }

        /// <summary>
        /// 连接数据库
        /// </summary>
        /// <param name="strIP">数据库IP</param>
        /// <returns></returns>
        public static MongoDatabase RunDB(string strIP)
        {
            // Every connection made here targets the database with this fixed name.
            string DbName = "VeldeTia";
            IPAddress address;
            // Accepts a literal IP address, or the word localhost in any letter case, which is
            // mapped to 127.0.0.1. Any other host name throws before a connection is tried.
            if (!IPAddress.TryParse(strIP, out address))
            {
                if (strIP.ToLower() == "localhost")
                {
                    strIP = "127.0.0.1";
                    IPAddress.TryParse(strIP, out address);
                }
                else
                {
                    throw new Exception("Incorrect address!");
                }
            }//地址型解析的IP

            // For a local server, the Windows service named MongoDB is started when it is stopped
            // or stopping. Any failure, such as the service not existing, is swallowed.
            if (address.ToString() == "127.0.0.1")//本机情况下，启动MongoDB服务
            {
                try
                {
                    ServiceController controller = new ServiceController("MongoDB");
                    if (controller != null)
                    {
                        if (controller.Status.Equals(ServiceControllerStatus.Stopped)
                            || controller.Status.Equals(ServiceControllerStatus.StopPending))
                        {
                            Diagnose.Singleton.WriteMsg("Starting   the   MongoDB   service... ", DiagnoseGrade.Core, true);
                            controller.Start();
                        }
                    }

                    // Refresh only reloads the cached status; nothing waits for the service to
                    // reach Running before connecting.
                    controller.Refresh();
                }
                catch
                {
                }
            }//有无启动

            // The first attempt has no credentials. GetConn still applies the configured
            // MongoMode, so the address passed in may be replaced by the configured list.
            var connection = GetConn(strIP, DbName, null, null);
            MongoDatabase db = connection.GetDatabase(DbName);
            List<string> tmpList = new List<string>();
            try
            {
                // Listing collection names forces a real round trip, so an unreachable server or a
                // refused unauthenticated request shows up here rather than at first use.
                tmpList = db.GetCollectionNames().ToList();
            }
            catch (Exception ex)
            {
                string username = DataBaseConfig.username;
                string password = DataBaseConfig.password;

                // The retry happens only when both a user name and a password are configured.
                // Without them, the first error is dropped and the unverified database is
                // returned.
                if (!String.IsNullOrEmpty(username) && !String.IsNullOrEmpty(password))
                {
                    try
                    {
                        // The retry builds a fresh client with credentials rather than reusing the
                        // first one.
                        connection = GetConn(strIP, DbName, username, password);
                        db = connection.GetDatabase(DbName);
                        tmpList = db.GetCollectionNames().ToList();
                    }
                    catch (Exception ex1)
                    {
                        // Only a failed credentialed retry makes RunDB throw, and the inner
                        // exception is not attached.
                        throw new Exception("DB Connect error");
                    }
                }
            }

            return db;
        }


        private static MongoServer GetConn(string serverIP, string dbName, string usr, string pwd)
        {
            // Builds the URL from serverIP and optional credentials, then lets MongoMode override
            // the host part. SomeIp joins MongoIPs into a replica set URL, SingleIp joins them
            // into a plain URL, and any other mode keeps serverIP.
            MongoConfig config = CoreConfig.Singleton.MongoDBConfig;
            string url = string.Format("mongodb://{0}", serverIP);
            // Credentials are used only when both are non-empty; one alone yields an anonymous
            // URL.
            bool IsLogin = !string.IsNullOrEmpty(usr) && !string.IsNullOrEmpty(pwd);
            if (IsLogin)
            {
                // The user name and password are escaped, so ':', '@' or '/' in them stay part of
                // the credentials.
                usr = Uri.EscapeDataString(usr);
                pwd = Uri.EscapeDataString(pwd);
                // With credentials, the database name becomes the URL path, so authentication runs
                // against that database instead of the default admin database.
                url = string.Format("mongodb://{0}:{1}@{2}/{3}", usr, pwd, serverIP, dbName);
            }

            if (config.MongoMode == MongoMode.SomeIp)
            {
                // In replica set mode every configured address is listed, and connect=replicaSet
                // has the driver treat them as one replica set. The credentialed form here has no
                // database path.
                url = string.Format("mongodb://{0}/?{1}", String.Join(",", config.MongoIPs), "connect=replicaSet");
                if (IsLogin)
                {
                    //user:password@localhost:27017,localhost:27018,localhost:27019/test
                    url = string.Format("mongodb://{0}:{1}@{2}/?{3}", usr, pwd, String.Join(",", config.MongoIPs), "connect=replicaSet");
                }
            }
            else if (config.MongoMode == MongoMode.SingleIp)//如果是服务器模式
            {
                // SingleIp also ignores serverIP and connects to the configured addresses without
                // the replica set option.
                url = string.Format("mongodb://{0}", String.Join(",", config.MongoIPs));
                if (IsLogin)
                {
                    url = string.Format("mongodb://{0}:{1}@{2}/{3}", usr, pwd, String.Join(",", config.MongoIPs), dbName);
                }
            }
            // MongoUrl parses the string, so a malformed configured address throws here. From the
            // first call in RunDB, that exception reaches RunDB's caller directly.
            MongoUrl murl = new MongoUrl(url);
            MongoClientSettings settings = MongoClientSettings.FromUrl(murl);
            // Pool bounds come from the same MongoConfig as the mode and addresses.
            settings.MaxConnectionPoolSize = config.MaxConnectionPoolSize;
            settings.MinConnectionPoolSize = config.MinConnectionPoolSize;
            // Masks the password by replacing the ":password@" part. The escaped form is matched
            // because that is what the URL holds.
            Diagnose.Singleton.WriteMsg("\r\n【@URL】:" + (IsLogin ? url.Replace(":" + pwd + "@", ":******@") : url), DiagnoseGrade.Core, true);
            Diagnose.Singleton.WriteMsg("\r\n【@SETTING】:" + settings, DiagnoseGrade.Core, true);
            MongoClient client = new MongoClient(settings);
            // GetServer hands back the legacy MongoServer API that RunDB uses to open the named
            // database.
            var server = client.GetServer();

            return server;
        }
    }
}
