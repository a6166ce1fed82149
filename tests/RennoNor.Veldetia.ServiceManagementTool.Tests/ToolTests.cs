/*
 * Drives the service management tool's MainForm without showing it. Private handlers, fields and
 * controls are reached through the Private helper, against services and a database provided by
 * ToolFixture. The constructor calls env.Install, resets smtConfig, points the dump and restore
 * tool paths at the test folder and aims DBManage at the local server. Each test then installs the
 * services it needs and calls the handlers in the order the tool's buttons would. Backup and
 * restore tests seed or read the VeldeTia database through Db, and WaitFor pumps messages while
 * asynchronous work finishes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32.TaskScheduler;
using MongoDB.Bson;
using MongoDB.Driver;
using DataBaseConfig = RennoNor.MitaLix.CoreServerData.DataBaseConfig;
using Xunit;

namespace RennoNor.Veldetia.ServiceManagementTool.Tests
{
    public class ToolTests : IClassFixture<ToolFixture>
    {
        /// <summary>
        /// The test output folder, which also holds the dump executable and the initialiser.
        /// </summary>
        private static readonly string Here = AppDomain.CurrentDomain.BaseDirectory;
        private readonly ToolFixture env;

        public ToolTests(ToolFixture env)
        {
            this.env = env;
            // Runs before every test, so each starts from the fixture's Install with no names.
            env.Install();
            smtConfig.Singleton.Init();
            smtConfig.Singleton.Mongodump_Path = Here;
            smtConfig.Singleton.Mongorestore_Path = Here;
            DBManage.Singleton.SetDatabase("127.0.0.1");
        }

        /// <summary>
        /// A new client on each read. VeldeTia is the database whose dump folder the backup tests
        /// look in.
        /// </summary>
        private static MongoDatabase Db
        {
            get { return new MongoClient("mongodb://127.0.0.1").GetServer().GetDatabase("VeldeTia"); }
        }

        private static T Control<T>(MainForm form, string name)
        {
            return Private.Get<T>(form, name);
        }

        /// <summary>
        /// Polls every 100 ms, up to seconds × 10 times: 30 seconds gives at most 300 polls.
        /// Application.DoEvents lets queued form callbacks run on this thread. The final Assert
        /// fails the test if done never turned true.
        /// </summary>
        private static void WaitFor(Func<bool> done, int seconds)
        {
            for (int i = 0; i < seconds * 10 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            Assert.True(done());
        }

        [Fact]
        public void StatusViewShowsEachServiceAndFollowsItsState()
        {
            // Only MongoDB and the license agent are installed, so the core server label reads "No
            // Service".
            env.Install("MongoDB", "DView7LicenseAgentServer");
            using (var form = new MainForm())
            {
                Private.Call(form, "initView");
                // The first load happens with MongoDB stopped, so Start All stays enabled.
                Private.Call(form, "initData", true);
                Assert.Equal("Stopped", Control<Label>(form, "lblMongodb").Text);
                Assert.Equal("No Service", Control<Label>(form, "lblCoreServer").Text);
                Assert.True(Control<Button>(form, "btnStartAll").Enabled);

                ServiceManage.Singleton.MongoDBService.Start();
                // Reloading after the start shows the new state and the installed MongoDB's
                // version.
                Private.Call(form, "initData", false);
                Assert.Equal("Running", Control<Label>(form, "lblMongodb").Text);
                Assert.True(Control<Button>(form, "btnMongo").Enabled);
                Assert.Equal("3.6.0", Control<Label>(form, "lblMongoVersion").Text);
                // Stopped again so this service's state does not leak into other tests sharing the
                // fixture.
                ServiceManage.Singleton.MongoDBService.Stop();
            }
        }

        [Fact]
        public void StartAndStopButtonsControlTheirService()
        {
            env.Install("DViewProbeFileServer");
            using (var form = new MainForm())
            {
                // The click handlers are called directly with a null sender; each must change the
                // service state before returning.
                Private.Call(form, "btnProbeFileStart_Click", null, EventArgs.Empty);
                Assert.Equal(ServiceControllerStatus.Running, ServiceManage.Singleton.ProbeFileService.Status);
                Private.Call(form, "btnProbeFile_Click", null, EventArgs.Empty);
                Assert.Equal(ServiceControllerStatus.Stopped, ServiceManage.Singleton.ProbeFileService.Status);
            }
        }

        [Fact]
        public void StartAllAndStopAllControlEveryInstalledService()
        {
            env.Install("MongoDB", "DViewProbeFileServer");
            using (var form = new MainForm())
            {
                Private.Call(form, "btnStartAll_Click", null, EventArgs.Empty);
                // After Start All no installed service is left stopped, and after Stop All none is
                // left running.
                Assert.Empty(ServiceManage.Singleton.GetAllStopedServices());
                Private.Call(form, "btnStopAll_Click", null, EventArgs.Empty);
                Assert.Empty(ServiceManage.Singleton.GetAllRunningServices());
            }
        }

        [Fact]
        public void ServicesStartFromTheDatabaseUpAndStopTheOtherWay()
        {
            env.Install("W3SVC", "DViewProbeFileServer", "MongoDB", "DView7LicenseAgentServer", "DViewProbeServer", "DView7CoreServer");
            // The expected start order runs from MongoDB to IIS. The stop dictionary's values must
            // be its exact reverse.
            var start = new[] { MonitorType.MongoDB, MonitorType.Core, MonitorType.LicenseAgent, MonitorType.Probe, MonitorType.ProbeFile, MonitorType.IIS };
            Assert.Equal(start, ServiceManage.Singleton.GetAllToStartService().Values.ToArray());
            Assert.Equal(Enumerable.Reverse(start).ToArray(), ServiceManage.Singleton.GetAllToStopService().Values.ToArray());
        }

        [Fact]
        public void RecoverListsTheInstalledServicesThePortHoldersAndTheDefaults()
        {
            env.Install("MongoDB", "DView7LicenseAgentServer");
            // A listener held by this process on 27017 must show up as that port's holder in the
            // recover data.
            var squatter = new TcpListener(IPAddress.Loopback, 27017);
            squatter.Start();
            try
            {
                using (var form = new MainForm())
                using (var confirm = new ConfirmForm())
                {
                    List<RecoverData> all = form.GetRecoverDatas(MonitorType.All);
                    // There is one entry per monitor type. Only entries 3 and 5, the two installed
                    // services, carry a service controller.
                    Assert.Equal(new[] { false, false, false, true, false, true }, all.Select(r => r.sc != null).ToArray());
                    Assert.Contains(all[5].ps, p => p.pid == Process.GetCurrentProcess().Id.ToString() && p.port == "27017");
                    // Entry 3 offers one address, the loopback address, preselected and editable.
                    ControlData ip = Assert.Single(all[3].data);
                    Assert.Equal("127.0.0.1", ip.value);
                    Assert.True(ip.selected && !ip.disabled);

                    // ConfirmForm hands back only the installed services, the license agent before
                    // MongoDB.
                    confirm.Init(all, "Recover");
                    Assert.Equal(new[] { MonitorType.LicenseAgent, MonitorType.MongoDB }, confirm.GetRecoverDatas().Select(r => r.type).ToArray());
                }
            }
            finally
            {
                squatter.Stop();
            }
        }

        [Fact]
        public void ScheduledBackupIsCreatedRunsWhenDueAndIsDisabledEnabledAndDeleted()
        {
            // Seeds Dvc_Asset so the scheduled dump writes a non-empty file for it.
            Db.GetCollection<BsonDocument>("Dvc_Asset").Insert(new BsonDocument("name", "switch"));
            smtConfig.Singleton.Backup_Path = env.Folder("scheduled");
            using (var form = new MainForm())
            using (new Answer("OK"))
            {
                // Points the scheduled task at the dump executable beside the tests.
                Private.Set(form, "backupFilePath", Path.Combine(Here, "mongodump.exe"));
                Private.Call(form, "Backup_Init");
                Private.Call(form, "Backup_Stop");
                Private.Call(form, "Backup_LoadData");
                CheckedListBox modules = Control<CheckedListBox>(form, "checkedListBox1");
                // Ticks the module whose collections include Dvc_Asset, so that collection is
                // dumped.
                modules.SetItemChecked(modules.Items.Cast<DBModuleState>().First(m => m.Collections.Contains("Dvc_Asset")).Index, true);
                // Choosing today's weekday and a start ten seconds out puts the first run inside
                // the wait below.
                Control<Panel>(form, "panelWeekly").Controls.OfType<RadioButton>().Single(r => r.Text == DateTime.Now.DayOfWeek.ToString()).Checked = true;
                DateTime due = DateTime.Now.AddSeconds(10);
                Control<DateTimePicker>(form, "startDate").Value = due;
                Control<DateTimePicker>(form, "startTime").Value = due;

                Private.Call(form, "btnSubmit_Click", null, EventArgs.Empty);
                var tasks = new TaskService();
                Assert.True(tasks.FindTask("VeldeTia_DB_Backup_Task", true).Enabled);
                // dtTo, the time left until the run, must lie between 0 and 10 seconds.
                Assert.InRange(Private.Get<TimeSpan>(form, "dtTo").TotalSeconds, 0, 10);
                // A LastTaskResult of 0 marks a successful run; the run is given up to 60 seconds.
                WaitFor(() => tasks.FindTask("VeldeTia_DB_Backup_Task", true).LastTaskResult == 0, 60);
                Assert.Contains(Directory.GetFiles(smtConfig.Singleton.Backup_Path, "*.bson", SearchOption.AllDirectories), f => f.EndsWith("Dvc_Asset.bson") && new FileInfo(f).Length > 0);

                // Stop disables the task, Run returns it to Ready, and Delete removes it so
                // FindTask gives null.
                Private.Call(form, "btnStop_Click", null, EventArgs.Empty);
                Assert.Equal(TaskState.Disabled, tasks.FindTask("VeldeTia_DB_Backup_Task", true).State);
                Private.Call(form, "btnRun_Click", null, EventArgs.Empty);
                Assert.Equal(TaskState.Ready, tasks.FindTask("VeldeTia_DB_Backup_Task", true).State);
                Private.Call(form, "btnDelete_Click", null, EventArgs.Empty);
                Assert.Null(tasks.FindTask("VeldeTia_DB_Backup_Task", true));
            }
        }

        [Fact]
        public void ImmediateBackupDumpsEachChosenCollection()
        {
            Db.GetCollection<BsonDocument>("Log_SystemLog").Insert(new BsonDocument("msg", "started"));
            string folder = env.Folder("now");
            using (var form = new MainForm())
            {
                // Log_Datagram gets no documents here, yet the dump must still leave a file for
                // it.
                Private.Set(form, "backup_collections", new List<string> { "Log_SystemLog", "Log_Datagram" });
                var worker = Control<BackgroundWorker>(form, "bgw_backup");
                // DoWork is called on this thread with the target folder as its argument, so the
                // dump is finished when the call returns.
                Private.Call(form, "bgw_backup_DoWork", worker, new DoWorkEventArgs(folder));
            }
            // Each collection lands under the folder as VeldeTia/<collection>.bson.
            Assert.True(new FileInfo(Path.Combine(folder, "VeldeTia", "Log_SystemLog.bson")).Length > 0);
            Assert.True(File.Exists(Path.Combine(folder, "VeldeTia", "Log_Datagram.bson")));
        }

        [Fact]
        public void RestoreReplacesTheCollectionsFromTheDump()
        {
            MongoCollection<BsonDocument> config = Db.GetCollection<BsonDocument>("Usr_Config");
            // _id 2 exists only in the live collection. The dump holds _id 1 with "restored", so
            // after the restore only that document may remain.
            config.Insert(new BsonDocument { { "_id", 1 }, { "v", "current" } });
            config.Insert(new BsonDocument { { "_id", 2 }, { "v", "extra" } });
            string folder = env.Folder("dump");
            Directory.CreateDirectory(Path.Combine(folder, "VeldeTia"));
            // ToBson writes one raw BSON document, the layout of a .bson dump file.
            File.WriteAllBytes(Path.Combine(folder, "VeldeTia", "Usr_Config.bson"), new BsonDocument { { "_id", 1 }, { "v", "restored" } }.ToBson());
            using (var form = new MainForm())
            using (new Answer("OK"))
            {
                // The form's window, as the tool has it shown: the restore writes its controls on that window's thread.
                Assert.NotEqual(IntPtr.Zero, form.Handle);
                Private.Call(form, "Restore_Init");
                Control<TextBox>(form, "tbRestorePath").Text = folder;
                Private.Call(form, "btnRestoreExecute_Click", null, EventArgs.Empty);
                // The restore completes on another thread. It is done when the label starts with
                // "Execution time" and the execute button is enabled again.
                WaitFor(() => Control<Label>(form, "lblRestore").Text.StartsWith("Execution time") && Control<Button>(form, "btnRestoreExecute").Enabled, 30);
            }
            Assert.Equal(new[] { "restored" }, config.FindAll().Select(d => d["v"].AsString));
        }

        [Fact]
        public void BackupThenRestoreAfterInitKeepsCollectionsIndexesCappedOptionsAndDocuments()
        {
            // INIT seeds the full database first and prints "1" on success.
            var init = new ProcessStartInfo("mono", "RennoNor.MitaLix.CoreServerInitialize.exe -a INIT") { WorkingDirectory = Here, UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(init))
            {
                Assert.Equal("1", process.StandardOutput.ReadToEnd().Trim());
                process.WaitForExit();
            }
            // A capped collection with size and document limits; its options must survive the
            // round trip unchanged.
            Db.CreateCollection("Log_SystemLog", new MongoDB.Driver.Builders.CollectionOptionsBuilder().SetCapped(true).SetMaxSize(1 << 20).SetMaxDocuments(100));
            Db.GetCollection<BsonDocument>("Log_SystemLog").Insert(new BsonDocument("msg", "started"));
            // Reads the collection's stored options from listCollections so the before and after
            // values compare exactly.
            Func<BsonValue> cappedOptions = () => Db.RunCommand("listCollections").Response["cursor"]["firstBatch"].AsBsonArray.Single(c => c["name"] == "Log_SystemLog")["options"];
            DatabaseStatsResult before = DBManage.Singleton.GetDBState();
            BsonValue options = cappedOptions();
            string folder = env.Folder("roundtrip");
            using (var form = new MainForm())
            {
                // Every collection in the database is dumped.
                Private.Set(form, "backup_collections", Db.GetCollectionNames().ToList());
                Private.Call(form, "bgw_backup_DoWork", Control<BackgroundWorker>(form, "bgw_backup"), new DoWorkEventArgs(folder));
            }
            MongoCollection<BsonDocument> common = Db.GetCollection<BsonDocument>("Bas_CommonData");
            long commonCount = common.Count();
            // Bas_CommonData is emptied after the dump, so only the restore can bring its count
            // back.
            common.RemoveAll();

            using (var form = new MainForm())
            using (new Answer("OK"))
            {
                // The form's window, as the tool has it shown: the restore writes its controls on that window's thread.
                Assert.NotEqual(IntPtr.Zero, form.Handle);
                Private.Call(form, "Restore_Init");
                Control<TextBox>(form, "tbRestorePath").Text = folder;
                Private.Call(form, "btnRestoreExecute_Click", null, EventArgs.Empty);
                WaitFor(() => Control<Label>(form, "lblRestore").Text.StartsWith("Execution time") && Control<Button>(form, "btnRestoreExecute").Enabled, 60);
            }
            DatabaseStatsResult after = DBManage.Singleton.GetDBState();
            // Collection and index counts must match the state taken before the dump.
            Assert.Equal(before.CollectionCount, after.CollectionCount);
            Assert.Equal(before.IndexCount, after.IndexCount);
            Assert.True(options["capped"].ToBoolean());
            Assert.Equal(options, cappedOptions());
            Assert.True(commonCount > 0);
            Assert.Equal(commonCount, common.Count());
        }

        [Fact]
        public void SettingsPathsAreKeptAndShown()
        {
            // Saved and then reloaded through Init, so the form reads the persisted values.
            smtConfig.Singleton.Backup_Path = "/srv/backup";
            smtConfig.Singleton.CoreServer_Path = "/srv/Core";
            smtConfig.Singleton.Save();
            smtConfig.Singleton.Init();
            using (var form = new MainForm())
            {
                Private.Call(form, "Setting_LoadData");
                Assert.Equal("/srv/backup", Control<TextBox>(form, "tbBackupPath").Text);
                Assert.Equal("/srv/Core", Control<TextBox>(form, "tbCorePath").Text);
                // The mongodump path set in the constructor shows unchanged.
                Assert.Equal(Here, Control<TextBox>(form, "tbMongodumpPath").Text);
            }
        }

        [Fact]
        public void LogScanFindsTheServiceLogsAndDeleteRemovesThem()
        {
            // Two five-byte logs, 10 B together.
            string core = env.Folder("core");
            Directory.CreateDirectory(Path.Combine(core, "log"));
            File.WriteAllText(Path.Combine(core, "log", "a.log"), "12345");
            File.WriteAllText(Path.Combine(core, "log", "b.log"), "12345");
            smtConfig.Singleton.CoreServer_Path = core;
            // The tool's own log folder is scanned too: keep it empty while the scan runs.
            var diagnose = RennoNor.MitaLix.Common.Diagnose.Singleton;
            var grade = diagnose.DiagnoseStatus;
            // Setting the grade to Fatal and deleting the tool's log folder leave the core logs as
            // the only files found.
            diagnose.DiagnoseStatus = RennoNor.MitaLix.Common.DiagnoseGrade.Fatal;
            diagnose.ClearDiagnose();
            if (Directory.Exists(diagnose.LogFolder))
            {
                Directory.Delete(diagnose.LogFolder, true);
            }
            using (var form = new MainForm())
            {
                Private.Call(form, "ScanLogFiles");
                Assert.StartsWith("2 files 10 B size", Control<Label>(form, "lblLogUpdateTime").Text);
                // ClearupLogs takes the list the scan filled.
                Private.Call(form, "ClearupLogs", Private.Get<List<FileInfo>>(form, "LogFiles"));
                Assert.StartsWith("0 files", Control<Label>(form, "lblLogUpdateTime").Text);
            }
            Assert.Empty(Directory.GetFiles(Path.Combine(core, "log")));
            // Restored because the diagnose singleton is shared with other tests.
            diagnose.DiagnoseStatus = grade;
        }

        [Fact]
        public void ClosingAndAnsweringNoHidesToTheTray()
        {
            using (var form = new MainForm())
            using (new Answer("No"))
            {
                // A user close; handling it with the answer "No" must cancel the close and hide
                // the form.
                var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
                Private.Call(form, "MainForm_FormClosing", form, closing);
                Assert.True(closing.Cancel);
                Assert.Equal(FormWindowState.Minimized, form.WindowState);
                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void PortOwnersAreTheProcessesListeningOrBoundThere()
        {
            // Port 0 makes the system pick free ports.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            using (var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            using (var client = new TcpClient())
            {
                client.Connect((IPEndPoint)listener.LocalEndpoint);
                string tcp = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
                string bound = ((IPEndPoint)udp.Client.LocalEndPoint).Port.ToString();
                string connected = ((IPEndPoint)client.Client.LocalEndPoint).Port.ToString();
                string me = Process.GetCurrentProcess().ProcessName;

                // The connected client's local port finds no owner. The bound UDP port maps to
                // this process.
                Assert.Empty(Common.GetProcessDataByPortAndName(new List<string> { connected }, "someone else"));
                ProcessData held = Assert.Single(Common.GetProcessDataByPortAndName(new List<string> { bound }, "someone else"));
                Assert.Equal(Process.GetCurrentProcess().Id, held.process.Id);
                Assert.Equal(new[] { me }, Common.GetProcessNameByPort(new List<string> { tcp }));
                // Leaving out this process's own name leaves no owner for either port.
                Assert.Empty(Common.GetProcessNameByPortExceptName(me, new List<string> { tcp, bound }));
            }
            listener.Stop();
        }

        [Fact]
        public void MongodumpArgumentsNameTheDatabaseTheCollectionAndTheLogin()
        {
            // DataBaseConfig's credentials are static, so they are saved and put back in finally.
            string user = DataBaseConfig.username, password = DataBaseConfig.password;
            try
            {
                DataBaseConfig.username = "admin";
                DataBaseConfig.password = "secret";
                using (var form = new MainForm())
                {
                    Private.Set(form, "backupFilePath", "/opt/mongo tools/mongodump.exe");
                    // The path is quoted because of its space. With false, the output is the
                    // literal %FileName% after the quoted executable. With true, the arguments
                    // start without the executable and write to the given folder. An empty
                    // collection name gives an empty string.
                    Assert.Equal("\"/opt/mongo tools/mongodump.exe\" -h 127.0.0.1 -d VeldeTia -u admin -p secret -c Tsk_TaskInfo -o \"%FileName%\"",
                        Private.Call(form, "GetMongodumpArgs", "Tsk_TaskInfo", false, ""));
                    Assert.Equal(" -h 127.0.0.1 -d VeldeTia -u admin -p secret -c Tsk_TaskInfo -o \"/backup\"",
                        Private.Call(form, "GetMongodumpArgs", "Tsk_TaskInfo", true, "/backup"));
                    Assert.Equal(string.Empty, Private.Call(form, "GetMongodumpArgs", "", true, "/backup"));
                }
            }
            finally
            {
                DataBaseConfig.username = user;
                DataBaseConfig.password = password;
            }
        }
    }
}
