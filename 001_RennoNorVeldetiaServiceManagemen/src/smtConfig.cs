using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using RennoNor.MitaLix.Common;

namespace RennoNor.Veldetia.ServiceManagementTool
{
    /// <summary>
    /// The tool's own settings, kept as JSON in smtConfig.json beside the program. A path that
    /// was never set is an empty string.
    /// </summary>
    public class smtConfig
    {
        private static readonly smtConfig singleton = new smtConfig();

        public static smtConfig Singleton
        {
            get { return singleton; }
        }

        private smtConfig()
        {
            Clear();
        }

        /// <summary>
        /// The settings file.
        /// </summary>
        [JsonIgnore]
        public string FilePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "smtConfig.json"); }
        }

        /// <summary>
        /// Where the database backups are written.
        /// </summary>
        public string Backup_Path { get; set; }

        /// <summary>
        /// The folder of RennoNor.Veldetia.CoreServer.exe.config.
        /// </summary>
        public string CoreServer_Path { get; set; }

        /// <summary>
        /// The folder of RennoNor.VeldeTia.LicenseAgent.exe.config.
        /// </summary>
        public string LicenseAgent_Path { get; set; }

        /// <summary>
        /// The folder of probe_data.db.
        /// </summary>
        public string Probe_Path { get; set; }

        /// <summary>
        /// The folder of mongodump.exe.
        /// </summary>
        public string Mongodump_Path { get; set; }

        /// <summary>
        /// The folder of mongorestore.exe.
        /// </summary>
        public string Mongorestore_Path { get; set; }

        /// <summary>
        /// The MongoDB log file.
        /// </summary>
        public string MongoLogFile_path { get; set; }

        /// <summary>
        /// The Index values of the data modules the scheduled backup dumps.
        /// </summary>
        public List<string> CollectionNames { get; set; }

        /// <summary>
        /// Reads the settings file; a missing or unreadable file leaves every setting empty.
        /// </summary>
        public void Init()
        {
            Clear();
            try
            {
                if (File.Exists(FilePath))
                {
                    JsonConvert.PopulateObject(File.ReadAllText(FilePath), this);
                }
            }
            catch (Exception e)
            {
                Diagnose.Singleton.WriteException(e, DiagnoseGrade.Error, true);
            }
            Backup_Path = Backup_Path ?? string.Empty;
            CoreServer_Path = CoreServer_Path ?? string.Empty;
            LicenseAgent_Path = LicenseAgent_Path ?? string.Empty;
            Probe_Path = Probe_Path ?? string.Empty;
            Mongodump_Path = Mongodump_Path ?? string.Empty;
            Mongorestore_Path = Mongorestore_Path ?? string.Empty;
            MongoLogFile_path = MongoLogFile_path ?? string.Empty;
            CollectionNames = CollectionNames ?? new List<string>();
        }

        public void Save()
        {
            try
            {
                File.WriteAllText(FilePath, JsonConvert.SerializeObject(this, Formatting.Indented));
            }
            catch (Exception e)
            {
                Diagnose.Singleton.WriteException(e, DiagnoseGrade.Error, true);
            }
        }

        private void Clear()
        {
            Backup_Path = string.Empty;
            CoreServer_Path = string.Empty;
            LicenseAgent_Path = string.Empty;
            Probe_Path = string.Empty;
            Mongodump_Path = string.Empty;
            Mongorestore_Path = string.Empty;
            MongoLogFile_path = string.Empty;
            CollectionNames = new List<string>();
        }
    }
}
