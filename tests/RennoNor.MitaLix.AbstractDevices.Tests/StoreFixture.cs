/*
 * Sets up one test store for the whole test run, shared by every test class that calls Use. Use
 * runs its setup only once, under a lock. It empties a temp folder, points MONGO_STORE_PATH at it,
 * starts the database through MongoDBOP.RunDB and makes it DataBaseConfig.DataBase. It then
 * inserts the templates and initialises StatusMappingManage from them. The assembly attribute
 * turns off parallel test runs, because all tests share this single store and the static
 * Console.Out.
 */
using System;
using System.IO;
using System.Linq;
using RennoNor.MitaLix.AbstractDevices;
using RennoNor.MitaLix.AbstractDevices.Sensor;
using RennoNor.MitaLix.CoreServerData;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RennoNor.MitaLix.AbstractDevices.Tests
{
    /// <summary>
    /// One store in a temp folder for the whole run, holding the templates the mapping classes
    /// load: the shipped PathMapping template and a small status table for one device model.
    /// </summary>
    public static class Store
    {
        /// <summary>
        /// Device object id that keys the single Device entry in the status table.
        /// </summary>
        public const string Oid = "1.3.6.1.4.1.32473.1.1";

        /// <summary>
        /// Status table for one model of type TestAP. Each status attribute holds comma-separated
        /// value:label pairs.
        /// </summary>
        private const string StatusTable =
            "<Devices><Device objectID=\"" + Oid + "\" type=\"TestAP\" TelnetStatus=\"1:Enabled,2:Disabled\" " +
            "SSIDStatus=\"1:Enabled,2:Disabled\" SSIDSecurityMode=\"0:None,4:WPA2\" RadioBand=\"1:2.4GHz,2:5.0GHz\" " +
            "PowerStatus=\"1:Normal,2:Failed\" PowerDescr=\"1:Internal\" /></Devices>";

        private static readonly object sync = new object();
        /// <summary>
        /// Set only after every setup step succeeds, so a failure partway leaves it false and the
        /// next Use starts over from deleting the folder.
        /// </summary>
        private static bool ready;

        public static void Use()
        {
            lock (sync)
            {
                if (!ready)
                {
                    string folder = Path.Combine(Path.GetTempPath(), "RennoNor.MitaLix.AbstractDevices.Tests");
                    // Deleting whatever an earlier run left behind gives each run an empty store.
                    if (Directory.Exists(folder))
                    {
                        Directory.Delete(folder, true);
                    }
                    Directory.CreateDirectory(folder);
                    // Set before RunDB starts the database, and pointing at the folder just
                    // emptied.
                    Environment.SetEnvironmentVariable("MONGO_STORE_PATH", folder);
                    DataBaseConfig.SetDataBase(MongoDBOP.RunDB("127.0.0.1"));

                    var templates = DataBaseConfig.DataBase.GetCollection<Template>("Bas_Template");
                    // PathMapping.xml must be copied beside the test assembly; if it is missing,
                    // ReadAllText throws and ready stays false.
                    string pathMapping = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PathMapping.xml"));
                    templates.Insert(new Template { _id = NewId(), Category = TemplateCategory.Other, Label = "PathMapping", Content = pathMapping });
                    templates.Insert(new Template { _id = NewId(), Category = TemplateCategory.Other, Label = "StatusRelationTable", Content = StatusTable });
                    // Stores an empty Profiles document under the label ProfileModuleManaged.
                    templates.Insert(new Template { _id = NewId(), Category = TemplateCategory.Other, Label = "ProfileModuleManaged", Content = "<Profiles />" });
                    // Comes after the inserts, because the mapping classes load these templates.
                    StatusMappingManage.InitStatusMappingManage();
                    ready = true;
                }
            }
        }

        /// <summary>
        /// The default event profiles that INIT writes, written once in the run's store.
        /// </summary>
        public static void DefaultProfiles()
        {
            // Uses a stored default Ping profile as the sign that the defaults are present, so
            // InitEventProfile runs only while none exists.
            if (!EventProfileAccess.GetDefaultProfileBySensorType(SensorType.Sensor_Ping).Any())
            {
                EventHandle.InitEventProfile();
            }
        }

        public static string NewId()
        {
            return Helper.GetMongoId();
        }
    }
}
