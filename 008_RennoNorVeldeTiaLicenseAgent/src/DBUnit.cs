/*
 * Starts the process-wide database unit and reports the result through UnitStatus. Run reads the
 * setting, opens the database through MongoDBOP.RunDB and registers it with DataBaseConfig. Run
 * ends in Ready on success, or in Error when no database comes back or anything throws.
 */
using System;
using System.Configuration;
using RennoNor.MitaLix.Common;
using RennoNor.MitaLix.CoreServerData;

namespace RennoNor.VeldeTia.LicenseAgent
{
    /// <summary>
    /// Binds the data layer to the database at the "MongoIP" setting (the key the service tool edits).
    /// </summary>
    public class DBUnit : IBaseUnit
    {
        private static readonly DBUnit singleton = new DBUnit();

        private DBUnit()
        {
            UnitName = "Database unit";
            UnitStatus = Status.Stop;
        }

        public static DBUnit Singleton
        {
            get { return singleton; }
        }

        public Status UnitStatus { get; set; }

        public string UnitName { get; set; }

        public void Run()
        {
            try
            {
                string ip = ConfigurationManager.AppSettings["MongoIP"];
                // A missing or empty setting falls back to the local machine.
                var db = MongoDBOP.RunDB(string.IsNullOrEmpty(ip) ? "127.0.0.1" : ip);
                // When no database comes back, nothing is registered, so DataBaseConfig keeps what
                // it held before and the unit reports Error.
                if (db != null)
                {
                    DataBaseConfig.SetDataBase(db);
                }
                UnitStatus = db != null ? Status.Ready : Status.Error;
            }
            catch (Exception e)
            {
                Diagnose.Singleton.WriteException(e, DiagnoseGrade.Remind, true);
                UnitStatus = Status.Error;
            }
        }

        public void Stop()
        {
            // Stop only resets the status; the database set on DataBaseConfig stays registered.
            UnitStatus = Status.Stop;
        }
    }
}
