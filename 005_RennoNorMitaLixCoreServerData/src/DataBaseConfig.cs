using System;
using System.Configuration;
using System.Reflection;
using MongoDB.Driver;
using RennoNor.MitaLix.Common;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// The database every Access class binds to, the credentials used to reach it, and the
    /// handling of a lost connection.
    /// </summary>
    public static class DataBaseConfig
    {
        /// <summary>
        /// User name for authenticated connections: the "MongoUserName" application setting, else
        /// empty (connections are made without credentials).
        /// </summary>
        public static string username = ConfigurationManager.AppSettings["MongoUserName"];

        /// <summary>
        /// Password for authenticated connections: the "MongoPassword" application setting.
        /// </summary>
        public static string password = ConfigurationManager.AppSettings["MongoPassword"];

        /// <summary>
        /// The current application database. It must be set before an Access class is first used:
        /// their static constructors bind their collections to it.
        /// </summary>
        public static MongoDatabase DataBase { get; private set; }

        /// <summary>
        /// Set once a lost connection has been reported.
        /// </summary>
        public static bool NeedDBError { get; set; }

        /// <summary>
        /// Called with the error text when a lost connection is reported.
        /// </summary>
        public static Action<string> DBErrorAction { get; set; }

        public static void SetDataBase(MongoDatabase db)
        {
            SetDataBase(db, null);
        }

        /// <summary>
        /// Replaces the database and binds every Access class to it again (each public static
        /// SetDataCollection of this assembly). A non-null errorAction replaces DBErrorAction.
        /// </summary>
        public static void SetDataBase(MongoDatabase db, Action<string> errorAction)
        {
            DataBase = db;
            NeedDBError = false;
            if (errorAction != null)
            {
                DBErrorAction = errorAction;
            }

            if (db != null)
            {
                foreach (Type type in typeof(DataBaseConfig).Assembly.GetTypes())
                {
                    if (type.IsGenericTypeDefinition)
                    {
                        continue;
                    }

                    MethodInfo method = type.GetMethod("SetDataCollection", BindingFlags.Public | BindingFlags.Static, null, Type.EmptyTypes, null);
                    if (method != null)
                    {
                        try
                        {
                            method.Invoke(null, null);
                        }
                        catch (Exception e)
                        {
                            Diagnose.Singleton.WriteException(e, DiagnoseGrade.Core, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports a database access error, such as "DBLinkError", to DBErrorAction.
        /// </summary>
        public static void SetDBAccessError(string error)
        {
            Diagnose.Singleton.WriteMsg("DataBase access error: " + error, DiagnoseGrade.Core, true);
            if (DBErrorAction != null)
            {
                DBErrorAction(error);
            }
        }
    }
}
