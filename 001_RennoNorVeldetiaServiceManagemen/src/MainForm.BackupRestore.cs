/*
 * Backs up and restores the VeldeTia MongoDB database from the management form, and also finds the
 * files and tools that this needs. LoadConfigPath finds the service config files and the mongodump
 * and mongorestore folders and saves them through smtConfig, which later reads by the restore and
 * backup code. A restore runs mongorestore on a pool thread between stopping and restarting the
 * Core and License Agent services. The shared pro field and Restore_Stop_Flag let the abort button
 * end that restore. A manual backup runs mongodump once per selected collection on bgw_backup,
 * stopping and restarting the same services around it. Checked list boxes whose first item selects
 * all feed the collection lists, and a timer samples process performance counters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using MongoDB.Driver;
using MongoDB.Bson;
using System.Threading;
using System.Threading.Tasks;
using MongoDB.Driver.Builders;
using System.Diagnostics;
using Microsoft.Win32.TaskScheduler;
using Microsoft.Win32;
using System.ServiceProcess;
using Newtonsoft.Json;
using Task = System.Threading.Tasks.Task;
using System.Text.RegularExpressions;
using System.Timers;
using RennoNor.MitaLix.Common;
using RennoNor.VeldeTia.Common;

namespace RennoNor.Veldetia.ServiceManagementTool
{
    public partial class MainForm : BaseForm
    {
        /// <summary>
        /// Resolves the Core server config, the License Agent config and the probe database, trying
        /// the saved directories, then the parent of the working directory, then the root from
        /// Common.GetDViewRootPath. It then finds the mongodump and mongorestore folder and the
        /// mongod log file from the installed MongoDB service command line. Settings are saved only
        /// when one of these searches ran.
        /// </summary>
        private void LoadConfigPath()
        {
            // Either search below can set this, and one Save at the end then writes every path
            // that changed.
            bool isSave = false;
            var coreConfigFileName = "RennoNor.Veldetia.CoreServer.exe.config";
            var licenseAgentConfigFileName = "RennoNor.VeldeTia.LicenseAgent.exe.config";
            var probeFileName = "probe_data.db";
            //先讀instalkit內的config檔
            var coreConfigFile = Path.Combine(smtConfig.Singleton.CoreServer_Path, coreConfigFileName);
            var licenseAgentConfigFile = Path.Combine(smtConfig.Singleton.LicenseAgent_Path, licenseAgentConfigFileName);
            var probeFile = Path.Combine(smtConfig.Singleton.Probe_Path, probeFileName);

            // The fallback runs when any one of the three files is missing, and then all three
            // paths are recomputed together, even those already found.
            if (File.Exists(coreConfigFile) == false || File.Exists(licenseAgentConfigFile) == false
                || File.Exists(probeFile) == false)
            {
                //InstallKit的相對路徑
                var instalKitDir = Path.GetFullPath($"..");
                Diagnose.Singleton.WriteMsg($"DView dir: {instalKitDir}", show: true);
                // Built from "..", which Path.GetFullPath resolves against the current working
                // directory, not the executable's folder.
                coreConfigFile = $"{instalKitDir}\\Core\\{coreConfigFileName}";
                licenseAgentConfigFile = $"{instalKitDir}\\License Agent\\{licenseAgentConfigFileName}";
                probeFile = $"{instalKitDir}\\Probe\\{probeFileName}";
                if (File.Exists(coreConfigFile) == false || File.Exists(licenseAgentConfigFile) == false
                    || File.Exists(probeFile) == false)
                {
                    // Third candidate, used only when the parent-directory layout still lacks at
                    // least one of the three files.
                    var dviewRootPath = Common.GetDViewRootPath();
                    Diagnose.Singleton.WriteMsg($"DView root: {dviewRootPath}", show: true);
                    coreConfigFile = Path.Combine(dviewRootPath, "Core", coreConfigFileName);
                    licenseAgentConfigFile = Path.Combine(dviewRootPath, "License Agent", licenseAgentConfigFileName);
                    probeFile = Path.Combine(dviewRootPath, "Probe", probeFileName);
                }
                // The user picks a file only for a service that ServiceManage reports as present;
                // a missing file for an absent service is left missing without a prompt.
                if (File.Exists(coreConfigFile) == false && ServiceManage.Singleton.CoreService != null)
                {
                    ChooseFile(ref coreConfigFile, coreConfigFileName, @"Select a configuration file.",
                        @".config(*.config)|*.config");
                }
                if (File.Exists(licenseAgentConfigFile) == false && ServiceManage.Singleton.LicenseAgentService != null)
                {
                    ChooseFile(ref licenseAgentConfigFile, licenseAgentConfigFileName, @"Select a configuration file.",
                        @".config(*.config)|*.config");
                }
                if (File.Exists(probeFile) == false && ServiceManage.Singleton.ProbeService != null)
                {
                    ChooseFile(ref probeFile, probeFileName, @"Select a database file.",
                        @".db(*.db)|*.db");
                }
                
                // Set whether or not anything was found, so the three paths below are always saved
                // after this fallback.
                isSave = true;
                // Each directory is kept only when its file now exists; otherwise it is stored as
                // empty, so the next call searches for it again.
                smtConfig.Singleton.CoreServer_Path = File.Exists(coreConfigFile) ? Path.GetDirectoryName(coreConfigFile) : string.Empty;
                smtConfig.Singleton.LicenseAgent_Path = File.Exists(licenseAgentConfigFile) ? Path.GetDirectoryName(licenseAgentConfigFile) : string.Empty;
                smtConfig.Singleton.Probe_Path = File.Exists(probeFile) ? Path.GetDirectoryName(probeFile) : string.Empty;


                Diagnose.Singleton.WriteMsg(
                    $"\nCoreConfigFile:{coreConfigFile}\nLicenseAgentConfigFile:{licenseAgentConfigFile}\nProbeFile:{probeFile}", show: true);
            }
            //MongoDB Path
            var dumpFileName = Constants.MONGO_BACKUP_FILENAME;
            var restoreFileName = Constants.MONGO_RESTORE_FILENAME;
            // The search runs if either tool path is empty or points to a folder without the
            // expected executable.
            if (string.IsNullOrEmpty(smtConfig.Singleton.Mongodump_Path) || File.Exists(Path.Combine(smtConfig.Singleton.Mongodump_Path, dumpFileName)) == false
                || string.IsNullOrEmpty(smtConfig.Singleton.Mongorestore_Path) || File.Exists(Path.Combine(smtConfig.Singleton.Mongorestore_Path, restoreFileName)) == false)
            {
                //to find mongodb install path
                var cmd = Common.GetWindowsServiceInstallPath(Constants.MONGO_SERVICE_NAME);
                var dbInstallPath = string.Empty;
                if (string.IsNullOrEmpty(cmd) == false)
                {
                    // Keeps the text before the first occurrence of the mongod executable name in
                    // the service command, which is the folder holding it, trailing separator
                    // included.
                    dbInstallPath = cmd.Substring(0, cmd.IndexOf(Constants.MONGO_MONGOD_FILENAME));
                    if (string.IsNullOrEmpty(dbInstallPath) == false && Directory.Exists(dbInstallPath))
                    {
                        // Both tools are looked for in mongod's own folder; a tool that is not
                        // there gets an empty path.
                        isSave = true;
                        smtConfig.Singleton.Mongodump_Path = File.Exists(Path.Combine(dbInstallPath, dumpFileName)) ? dbInstallPath: string.Empty;
                        smtConfig.Singleton.Mongorestore_Path = File.Exists(Path.Combine(dbInstallPath, restoreFileName)) ? dbInstallPath: string.Empty;
                    }
                 
                    // Takes the text after the 9-character "--logpath" switch, if there is one. The
                    // next line then cuts it at the following "--" option, if any. For example,
                    // "...mongod.exe --logpath C:\data\log\mongod.log --install" gives
                    // C:\data\log\mongod.log.
                    var logFilePath = cmd.IndexOf("--logpath") < 0 ? string.Empty : cmd.Substring(cmd.IndexOf("--logpath") + 9, cmd.Length - cmd.IndexOf("--logpath") - 9).Trim();
                    logFilePath = logFilePath.IndexOf("--") < 0 ? logFilePath : logFilePath.Substring(0, logFilePath.IndexOf("--")).Trim();
                    if (string.IsNullOrEmpty(logFilePath) == false)
                    {
                        var logFileFolder = Path.GetDirectoryName(logFilePath);
                        // The log path is accepted if the file exists or only its folder exists,
                        // so a log not yet created still counts.
                        if (File.Exists(logFilePath) || (string.IsNullOrEmpty(logFileFolder) == false && Directory.Exists(logFileFolder)))
                        {
                            isSave = true;
                            smtConfig.Singleton.MongoLogFile_path = logFilePath;
                        }
                    }
                }
            }
            

            if (isSave)
            {
                smtConfig.Singleton.Save();
            }
        }

        private void DebugTest_FormLoad()
        {

        }

        private void btnTest_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Forces a full collection and waits for pending finalizers. On Windows NT it then passes
        /// -1 for both sizes to SetProcessWorkingSetSize, which asks Windows to trim the process
        /// working set. The monitor timer calls it on every tick.
        /// </summary>
        public static void ClearMemory()
        {
            //強制回收
            GC.Collect();

            //等待回收線程完成
            GC.WaitForPendingFinalizers();

            //只有windows支援setProcessWorkingSetSize
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);
            }
        }

        /// <summary>
        /// Maps the monitor type to a process name with GetProcessName and builds the counters for
        /// that process.
        /// </summary>
        PerformanceData PerformanceMonitor(MonitorType type, string name = "")
        {
            return PerformanceMonitor(GetProcessName(type), type, name);
        }

        /// <summary>
        /// Creates two counters in the Windows "Process" category for the instance processName:
        /// processor time and private working set. The entry's name falls back to the type's name
        /// when none is given. Any exception, such as a missing instance, is logged and returns
        /// null, so callers must check the result.
        /// </summary>
        PerformanceData PerformanceMonitor(string processName, MonitorType type = MonitorType.All, string name = "")
        {
            try
            {
                PerformanceData performance = new PerformanceData();
                performance.type = type;
                performance.name = !string.IsNullOrEmpty(name) ? name : type.ToString();
                if (PerformanceCounterCategory.Exists("Process"))
                    performance.cpuPerformance = new PerformanceCounter("Process", "% Processor Time", processName);
                else
                    Diagnose.Singleton.WriteMsg(@"PerformanceCounterCategory can not contains ""Processor"",please open it", DiagnoseGrade.High, true);

                if (PerformanceCounterCategory.Exists("Process"))
                    performance.memoryPerformance = new PerformanceCounter("Process", "Working Set - Private", processName);
                else
                    Diagnose.Singleton.WriteMsg(@"PerformanceCounterCategory can not contains ""Memory"",please open it", DiagnoseGrade.High, true);

                return performance;
            }
            catch (Exception ex)
            {
                Diagnose.Singleton.WriteException(ex, DiagnoseGrade.High, true);
            }
            return null;
        }

        private void monitorTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Only the first entry of performanceList is sampled on each tick.
            if (performanceList != null && performanceList.Any())
            {
                PerformanceData performance = performanceList[0];
                performance.GetNextValue();
                string cpu = performance.CPUUtilization;
                string mem = performance.memoryUtilization;
                // The values are read on the timer thread, and only the assignment to monitorDash
                // goes through ControlInvoker.
                ControlInvoker.Invoke(this, () =>
                {
                    monitorDash = string.Format("CPU: {0}\nMem: {1} ", cpu, mem);
                });
            }
            // Runs on every tick, even when there is no performance entry.
            ClearMemory();
        }




        /// <summary>
        /// Opens the saved folder with Process.Start, which shows it in the shell's file browser;
        /// an empty path, as left when the file was not found, does nothing.
        /// </summary>
        private void label1_DoubleClick(object sender, EventArgs e)
        {
            var FilesPath = smtConfig.Singleton.CoreServer_Path;
            if (!string.IsNullOrEmpty(FilesPath)) Process.Start(FilesPath);
        }

        private void label15_DoubleClick(object sender, EventArgs e)
        {
            var FilesPath = smtConfig.Singleton.LicenseAgent_Path;
            if (!string.IsNullOrEmpty(FilesPath)) Process.Start(FilesPath);
        }

        private void label17_DoubleClick(object sender, EventArgs e)
        {
            var FilesPath = smtConfig.Singleton.Probe_Path;
            if (!string.IsNullOrEmpty(FilesPath)) Process.Start(FilesPath);
        }

        /// <summary>
        /// Opens the same probe folder as label17.
        /// </summary>
        private void label4_DoubleClick(object sender, EventArgs e)
        {
            var FilesPath = smtConfig.Singleton.Probe_Path;
            if (!string.IsNullOrEmpty(FilesPath)) Process.Start(FilesPath);
        }

        /// <summary>
        /// Opens the folder that holds the mongodump tool.
        /// </summary>
        private void label6_DoubleClick(object sender, EventArgs e)
        {
            var FilesPath = smtConfig.Singleton.Mongodump_Path;
            if (!string.IsNullOrEmpty(FilesPath)) Process.Start(FilesPath);
        }
        
        /// <summary>
        /// Returns the restore tab to idle: no dump path, an empty log, --objcheck and --drop both
        /// selected, and only the execute button enabled.
        /// </summary>
        private void Restore_Init()
        {
            tbRestorePath.Text = string.Empty;
            lblRestore.Text = string.Empty;
            richTextBox1.Clear();
            cbObjcheck.Checked = true;
            cbDrop.Checked = true;
            btnRestoreAbort.Enabled = false;
            btnRestoreExecute.Enabled = true;
        }



        /// <summary>
        /// Sets restoreFilePath to the mongorestore executable, taken from the saved folder or,
        /// when none is saved, from a file dialog. The folder is written back only when the file
        /// exists.
        /// </summary>
        private void Restore_Load()
        {
            var dumpPath = smtConfig.Singleton.Mongorestore_Path;
            var cmdFileName = Constants.MONGO_RESTORE_FILENAME;
            if (string.IsNullOrEmpty(dumpPath))
            {
                ChooseFile(ref restoreFilePath, cmdFileName, cmdFileName, ".exe(*.exe)|*.exe");
            }
            else
            {
                // Existence is not checked here; callers test File.Exists on restoreFilePath
                // before using it.
                restoreFilePath = Path.Combine(dumpPath, cmdFileName);
            }
            if (File.Exists(restoreFilePath))
            {
                smtConfig.Singleton.Mongorestore_Path = Path.GetDirectoryName(restoreFilePath);
            }
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            ChooseFolder(this.tbRestorePath, "Database dump path");
        }



        /// <summary>
        /// The restore always targets the VeldeTia database on the configured host and port.
        /// Credentials are added only when auth is on. The dump folder goes last as a quoted
        /// positional argument.
        /// </summary>
        private void btnRestoreExecute_Click(object sender, EventArgs e)
        {
            if (DBManage.Singleton.db == null)
            {
                MessageBox.Show("Database connection failed. Please reconnect.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Reloads the executable path when it is missing; if it is still not found, the click
            // does nothing more.
            if (string.IsNullOrEmpty(restoreFilePath) || File.Exists(restoreFilePath) == false)
            {
                Restore_Load();
            }
            if (!string.IsNullOrEmpty(restoreFilePath) && File.Exists(restoreFilePath))
            {
                var folderPath = tbRestorePath.Text.Trim();
                if (string.IsNullOrEmpty(folderPath))
                {
                    MessageBox.Show("Path to the database dump value cannot be empty.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Example: with auth off, both boxes checked and dump folder D:\dump, the text is
                // --host H --port P --db VeldeTia --objcheck --drop followed by the quoted folder,
                // where H and P are DBManage's MongoIP and MongoPort.
                StringBuilder sb = new StringBuilder();
                sb.Append(" --host " + DBManage.Singleton.MongoIP);
                sb.Append(" --port " + DBManage.Singleton.MongoPort);
                sb.Append(" --db " + "VeldeTia");
                if (DBManage.Singleton.MongoAuth)
                {
                    // Username and password are quoted, so values with spaces or quotes stay
                    // single arguments.
                    sb.Append(" --username " + QuoteArgument(RennoNor.MitaLix.CoreServerData.DataBaseConfig.username));
                    sb.Append(" --password " + QuoteArgument(RennoNor.MitaLix.CoreServerData.DataBaseConfig.password));
                }
                if (cbObjcheck.Checked)
                    sb.Append(" --objcheck");
                if (cbDrop.Checked)
                    sb.Append(" --drop");
                sb.Append("  " + QuoteArgument(folderPath));
                ExcuteRestore_Process(sb.ToString());
            }
        }

        /// <summary>
        /// Wraps a value in double quotes following the Windows command-line parsing rules, so it
        /// reaches the process as one argument. A null value becomes two quotes with nothing
        /// between them.
        /// </summary>
        private static string QuoteArgument(string value)
        {
            if (value == null) value = string.Empty;
            // Each quote gets a backslash and any backslashes right before it are doubled, so a"b
            // becomes a\"b and x\" becomes x\\\".
            var escaped = Regex.Replace(value, @"(\\*)""", @"$1$1\""");
            // Trailing backslashes are doubled so they do not escape the closing quote: C:\dump\
            // becomes "C:\dump\\", which parses back to C:\dump\.
            escaped = Regex.Replace(escaped, @"(\\+)$", "$1$1");
            return "\"" + escaped + "\"";
        }



        /// <summary>
        /// Sets Restore_Stop_Flag, which the restore task checks between steps, and kills the
        /// mongorestore held in pro so its output stream ends. An exception from Kill, as when the
        /// process has already exited, is ignored.
        /// </summary>
        private void btnRestoreAbort_Click(object sender, EventArgs e)
        {
            this.btnRestoreAbort.Enabled = false;
            richTextBox1.AppendText($"[{DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")}] {"Waiting to cancel task."}\n");
            Restore_Stop_Flag = true;
            if (pro != null)
            {
                try
                {
                    pro.Kill();
                }
                catch { }
            }
        }


        /// <summary>
        /// Runs the restore on a pool thread in a fixed order: stop Core, stop License Agent, run
        /// mongorestore, then start both services. Restore_Stop_Flag is checked again before each
        /// later step. An abort therefore skips the remaining steps, restart included, and the task
        /// is reported as cancelled.
        /// </summary>
        private void ExcuteRestore_Process(string args)
        {
            Restore_Stop_Flag = false;
            Task.Factory.StartNew(() =>
            {
                // The body runs on a pool thread, so the controls are written on the UI thread.
                ControlInvoker.Invoke(this, () =>
                {
                    richTextBox1.Clear();
                    this.btnRestoreExecute.Enabled = false;
                    this.btnRestoreAbort.Enabled = true;
                    lblRestore.Text = "Ready to stop services";
                });
                // When a service fails to stop, answering No ends the task at once.
                if (AutoStopService(ServiceManage.Singleton.CoreService, richTextBox1, MonitorType.Core) == false)
                {
                    if (MessageBox.Show("Failed to stop service. Do you want to continue this task?", "Service", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        return;
                    }
                }
                if (Restore_Stop_Flag == false)
                {
                    // Runs only if no abort arrived while the Core service was stopping.
                    if (AutoStopService(ServiceManage.Singleton.LicenseAgentService, richTextBox1, MonitorType.LicenseAgent) == false)
                    {
                        if (!(MessageBox.Show("Failed to stop service. Do you want to continue this task?", "Service", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes))
                        {
                            return;
                        }
                    }
                }
                if (Restore_Stop_Flag == false)
                {
                    ControlInvoker.Invoke(this, () =>
                    {
                        lblRestore.Text = "Executing";
                        richTextBox1.AppendText($"[{DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")}] {"Start the database restore task"}\n");
                    });
                    // Waits one second after the services stop, before mongorestore starts.
                    Thread.Sleep(1000);
                    DBRestore(args);
                }
                if (Restore_Stop_Flag == false)
                {
                    AutoStartService(ServiceManage.Singleton.CoreService, richTextBox1);
                    AutoStartService(ServiceManage.Singleton.LicenseAgentService, richTextBox1);
                    ControlInvoker.Invoke(this, () => richTextBox1.AppendText($"[{DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")}] {"Task has been completed."}"));
                    MessageBox.Show("Task has been completed.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Checked again after the block above, because an abort can arrive while that
                // block runs.
                if (Restore_Stop_Flag == true)
                {
                    ControlInvoker.Invoke(this, () =>
                    {
                        lblRestore.Text = "Cancelled";
                        richTextBox1.AppendText($"[{DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")}] {"Task has been cancelled."}");
                    });
                    MessageBox.Show("Task has been cancelled.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // Reached on every path that gets to the end of the task, and re-enables execute.
                ControlInvoker.Invoke(this, () =>
                {
                    this.btnRestoreAbort.Enabled = false;
                    this.btnRestoreExecute.Enabled = true;
                });
            });
        }

        /// <summary>
        /// Starts mongorestore with args, keeping the process in the pro field so abort can kill
        /// it. Each non-empty line of standard error goes to richTextBox1 as it arrives. The loop
        /// ends when the stream closes, on exit or kill, and the elapsed time is then shown on
        /// lblRestore and logged.
        /// </summary>
        private void DBRestore(string args)
        {
            DateTime beforDT = DateTime.Now;
            pro = new Process();
            // When restoreFilePath is rooted, Path.Combine returns it unchanged, so the saved
            // folder has no effect.
            pro.StartInfo.FileName = Path.Combine(smtConfig.Singleton.Mongorestore_Path, restoreFilePath);
            pro.StartInfo.Arguments = args;
            pro.StartInfo.UseShellExecute = false;
            pro.StartInfo.RedirectStandardInput = true;
            pro.StartInfo.RedirectStandardOutput = true;
            pro.StartInfo.RedirectStandardError = true;
            pro.StartInfo.CreateNoWindow = true;
            pro.EnableRaisingEvents = true;
            StreamReader reader = null;
            try
            {
                pro.Start();
                // Only standard error is read; standard output is redirected but not read in this
                // method.
                reader = pro.StandardError;
                string line = reader.ReadLine();
                while (line != null)
                {
                    if (line.Length > 0)
                    {
                        ControlInvoker.Invoke(this, () => {
                        this.richTextBox1.AppendText(line + "\n");
                        this.richTextBox1.Focus();
                        this.richTextBox1.Select(this.richTextBox1.TextLength, 0); //將游標設置到文字最後
                        this.richTextBox1.ScrollToCaret(); //捲動到游標處
                        });
                    }
                    line = reader.ReadLine();
                }

            }
            catch (Exception ex)
            {
                ControlInvoker.Invoke(this, () => this.richTextBox1.AppendText($"[{DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")}] Exception: {ex.Message}\n"));
            }
            finally
            {
                try
                {
                    pro.Close();
                    reader.Close();
                    // Clearing pro tells the abort handler that no process is left to kill.
                    pro = null;
                }
                catch { }
            }

            DateTime afterDT = DateTime.Now;
            TimeSpan ts = afterDT.Subtract(beforDT);
            ControlInvoker.Invoke(this, () => this.lblRestore.Text = $"Execution time: {ts.TotalMilliseconds:0}ms");

            Diagnose.Singleton.WriteMsg($"MongoDB Restore and datetime {ts.TotalMilliseconds:0}ms.", DiagnoseGrade.Normal, true, true);
        }



        /// <summary>
        /// Resets the immediate-backup tab: hidden progress bar, folder box filled from the saved
        /// backup path, empty selections, and only the execute button enabled.
        /// </summary>
        private void ImmediateBackup_Init()
        {
            progressBar1.Hide();
            // Read-only, so the folder changes only through the folder dialog of the choose
            // button.
            tbIMFolder.ReadOnly = true;
            tbIMFolder.Text = smtConfig.Singleton.Backup_Path;
            // Gives the top pane six tenths of the height, multiplying before dividing so integer
            // math keeps precision; a height of 500 gives 300.
            splitContainer1.SplitterDistance = (splitContainer1.Height * 6 / 10);
            backup_collections = new List<string>();
            backup_indexs = new List<string>();
            btnIMExcute.Enabled = true;
            btnIMAbort.Enabled = false;
        }

        /// <summary>
        /// Binds modules with Index as value and View as text, and shows the collection count and
        /// the formatted data and storage sizes; a null state clears the label.
        /// </summary>
        private void ImmediateBackup_LoadData(List<DBModuleState> list, DatabaseStatsResult dbstate)
        {
            checkedListBox2.DataSource = list;
            checkedListBox2.ValueMember = "Index";
            checkedListBox2.DisplayMember = "View";
            if (dbstate != null)
                lblIMDBStatus.Text = string.Format("Collections:{0} | DataSize:{4} | StorageSize:{5}", dbstate.CollectionCount, dbstate.ObjectCount,
                    dbstate.IndexCount, dbstate.IndexSize, Common.FormatBytes(dbstate.DataSize), Common.FormatBytes(dbstate.StorageSize));
            else lblIMDBStatus.Text = string.Empty;
        }



        private void ImmediateBackup_Clear()
        {
            lblIMExcuteTime.Text = "";
            backup_collections = new List<string>();
            backup_indexs = new List<string>();
            SetCheckBoxListStatus(checkedListBox2, false);
        }

        private void btnIMFolderChoose_Click(object sender, EventArgs e)
        {
            ChooseFolder(tbIMFolder, "Database backup path");
        }

        /// <summary>
        /// Starts a manual backup after these checks: a database connection, a mongodump
        /// executable, a target folder and at least one selected collection. The work runs on
        /// bgw_backup with the folder as its argument.
        /// </summary>
        private void btnIMExcute_Click(object sender, EventArgs e)
        {
            if (DBManage.Singleton.db == null)
            {
                MessageBox.Show("Database connection failed. Please reconnect.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (string.IsNullOrEmpty(backupFilePath) || File.Exists(backupFilePath) == false)
            {
                Load_MongodumpFile();
            }

            var folderPath = tbIMFolder.Text;
            if (string.IsNullOrEmpty(folderPath))
            {
                ChooseFolder(tbIMFolder, "Database backup path");
            }
            if (string.IsNullOrEmpty(folderPath))
            {
                MessageBox.Show("Please configure the file path before execute the bakcup task!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (backup_collections == null || backup_collections.Any() == false)
            {
                MessageBox.Show("Please select the data module that needs to be backed up.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (!string.IsNullOrEmpty(folderPath) && backup_collections != null && backup_collections.Any() && !string.IsNullOrEmpty(backupFilePath) && File.Exists(backupFilePath))
            {
                // When a scheduled task exists and its next run is under 30 minutes away, the user
                // must confirm; 12.5 minutes away shows as 12.50. A past run time gives a negative
                // span and no prompt.
                if (_task != null)
                {
                    var time = _task.NextRunTime;
                    var ts = time - DateTime.Now;
                    if (ts.TotalMinutes < 30 && ts.TotalMinutes > 0)
                    {
                        if (MessageBox.Show($"The next automatic backup task is scheduled in {ts.TotalMinutes.ToString("#0.00")} minute(s). Are you sure you want to perform a manual backup now?",
                            "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        {
                            return;
                        }
                    }

                }
                richTextBox2.Clear();
                this.btnIMExcute.Enabled = false;
                this.btnIMAbort.Enabled = true;
                progressBar1.Value = 0;
                // The bar counts collections, not percent: with four selected, progress goes from
                // 1 to 4.
                progressBar1.Maximum = backup_collections.Count;
                progressBar1.Show();
                bgw_backup.RunWorkerAsync(folderPath);
            }
        }

        /// <summary>
        /// Only requests cancellation; the worker sees it before the next collection, so a
        /// mongodump already running finishes first.
        /// </summary>
        private void btnIMAbort_Click(object sender, EventArgs e)
        {
            bgw_backup.CancelAsync();
        }

        /// <summary>
        /// Item 0 acts as select-all: checking or unchecking it sets all other items, and each
        /// change raises this event again for that item. Other items update backup_collections and
        /// backup_indexs through SetCheckedBoxVal.
        /// </summary>
        private void checkedListBox2_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.Index == 0)
            {
                if (e.NewValue == CheckState.Checked)
                {
                    SetCheckBoxListStatus(checkedListBox2, true);
                    return;
                }
                else if (e.NewValue == CheckState.Unchecked)
                {
                    SetCheckBoxListStatus(checkedListBox2, false);
                    return;
                }
            }
            else
            {
                var val = (DBModuleState)(checkedListBox2.Items[e.Index]);
                SetCheckedBoxVal(checkedListBox2, ref backup_collections, ref backup_indexs, lblIMExcuteTime, val, e.NewValue);
            }
        }



        /// <summary>
        /// Reads both streams in full while mongodump runs (standard output in the background, so
        /// neither pipe can fill and stall it), then waits for it to exit. The output for each
        /// collection appears only after that collection is finished.
        /// </summary>
        private void ImmediateBackup(string args)
        {
            Process pro = im_process;
            pro = new Process();
            // Uses the saved mongodump folder plus the fixed file name, not backupFilePath.
            pro.StartInfo.FileName = Path.Combine(smtConfig.Singleton.Mongodump_Path, Constants.MONGO_BACKUP_FILENAME);
            pro.StartInfo.Arguments = args;
            pro.StartInfo.UseShellExecute = false;
            pro.StartInfo.RedirectStandardInput = true;
            pro.StartInfo.RedirectStandardOutput = true;
            pro.StartInfo.RedirectStandardError = true;
            pro.StartInfo.CreateNoWindow = true;
            pro.EnableRaisingEvents = true;
            pro.Start();
            StreamReader stderrReader = pro.StandardError;
            StreamReader stdoutReader = pro.StandardOutput;
            var stdoutRead = stdoutReader.ReadToEndAsync();
            string stderrText = stderrReader.ReadToEnd();
            string stdoutText = stdoutRead.Result;
            pro.WaitForExit();
            stderrReader.Close();
            stderrReader.Dispose();
            stdoutReader.Close();
            stdoutReader.Dispose();
            // Both texts are appended on the UI thread, errors first, and then the box scrolls to
            // its end.
            ControlInvoker.Invoke(this, () => {
            if (!string.IsNullOrEmpty(stderrText))
            {
                this.richTextBox2.Text += stderrText;
            }
            if (!string.IsNullOrEmpty(stdoutText))
            {
                this.richTextBox2.Text += stdoutText;
            }
            this.richTextBox2.Focus();
            this.richTextBox2.Select(this.richTextBox2.TextLength, 0); //將游標設置到文字最後
            this.richTextBox2.ScrollToCaret(); //捲動到游標處
            });
            pro.Close();
        }

        /// <summary>
        /// Runs on the worker thread. It stops the Core and License Agent services, then runs one
        /// mongodump per selected collection into the folder passed as argument. beforDT is a field
        /// so RunWorkerCompleted can compute the duration. Declining to continue after a failed
        /// stop returns early, and RunWorkerCompleted still runs.
        /// </summary>
        private void bgw_backup_DoWork(object sender, DoWorkEventArgs e)
        {
            ControlInvoker.Invoke(this, () => lblIMExcuteTime.Text = "Ready to stop services");
            if (AutoStopService(ServiceManage.Singleton.CoreService, richTextBox2, MonitorType.Core) == false)
            {
                if (!(MessageBox.Show("Failed to stop service. Do you want to continue this task?", "Service", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes))
                {
                    return;
                }
            }
            if (AutoStopService(ServiceManage.Singleton.LicenseAgentService, richTextBox2, MonitorType.LicenseAgent) == false)
            {
                if (!(MessageBox.Show("Failed to stop service. Do you want to continue this task?", "Service", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes))
                {
                    return;
                }
            }
            ControlInvoker.Invoke(this, () =>
            {
                lblIMExcuteTime.Text = "Executing";
                richTextBox2.AppendText($"[{DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")}] {"Start the database backup task"}\n");
            });
            beforDT = DateTime.Now;
            if (backup_collections != null && backup_collections.Any())
            {
                var folderPath = e.Argument.ToString();
                for (int i = 0; i < backup_collections.Count; i++)
                {
                    // Cancellation is checked only between collections.
                    if (bgw_backup.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    try
                    {
                        var args = GetMongodumpArgs(backup_collections[i],true, folderPath);
                        ImmediateBackup(args);
                    }
                    catch(Exception ex)
                    {
                        // Rethrown, so BackgroundWorker passes the exception to RunWorkerCompleted
                        // as e.Error.
                        e.Cancel = true;
                        throw ex;
                    }
                    bgw_backup.ReportProgress(i + 1);
                    Thread.Sleep(200);//慢動作給畫面反應時間,過快會reportprogress沒有反映
                }
            }
            return;
        }

        private void bgw_backup_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage carries the number of collections done, which matches the bar's
            // Maximum set to the collection count.
            progressBar1.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends, whatever the outcome. It restores the controls,
        /// shows the error or the time since beforDT, and restarts both services before the
        /// completion message.
        /// </summary>
        private void bgw_backup_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressBar1.Hide();
            btnIMExcute.Enabled = true;
            btnIMAbort.Enabled = false;
            if (e.Error != null)
            {
                lblIMExcuteTime.Text = $"Exception:{e.Error.Message}";
            }
            else
            {
                DateTime afterDT = DateTime.Now;
                TimeSpan ts = afterDT.Subtract(beforDT);
                lblIMExcuteTime.Text = $"Execution time: {ts.TotalMilliseconds:0}ms";
            }
            AutoStartService(ServiceManage.Singleton.CoreService, richTextBox2);
            AutoStartService(ServiceManage.Singleton.LicenseAgentService, richTextBox2);
            MessageBox.Show("Task has been completed.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Prepares the scheduled-backup tab: a repeating one-second timer handled by
        /// timer_Elapsed, the immediate-backup tab, empty selections, the weekly panel as default,
        /// the month list and a grid that selects a single full row.
        /// </summary>
        private void Backup_Init()
        {
            timer.Interval = 1000;//一秒一次
            timer.Enabled = true;//到达时间的时候执行事件           
            timer.AutoReset = true;//设置是执行一次（false）还是一直执行(true)   
            timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
            ImmediateBackup_Init();
            collections = new List<string>();
            indexs = new List<string>();
            panelWeekly.Show();
            panelWeekly.BringToFront();
            radioWeekly.Checked = true;
            cbMonth.DataSource = new List<string>() { "January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December" };
            cbMonth.DataBind();
            // End date and time start disabled.
            endDate.Enabled = false;
            endTime.Enabled = false;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.MultiSelect = false;
            lblTest.Hide();
        }



        /// <summary>
        /// Finds mongodump, starts the background loader with BgwProcess.Backup, loads the task
        /// service and sets the countdown; the timer starts only after all of these.
        /// </summary>
        private void Backup_Load()
        {
            Load_MongodumpFile(lblChooseDBStatus);//Mongodump file path
            bgw.RunWorkerAsync(BgwProcess.Backup);
            LoadTaskService();
            SetCountDown();//倒數
            timer.Start();
        }

        /// <summary>
        /// Stops only the timer; a running backup is not affected.
        /// </summary>
        private void Backup_Stop()
        {
            timer.Stop();
        }

        /// <summary>
        /// Fills both checked lists from the same DBModuleState list, so the scheduled and
        /// immediate tabs show the same modules, each with its own check states.
        /// </summary>
        private void Backup_LoadData()
        {
            List<DBModuleState> list = DBManage.Singleton.GetDatabaseState();
            checkedListBox1.DataSource = list;
            checkedListBox1.ValueMember = "Index";
            checkedListBox1.DisplayMember = "View";
            var dbstate = DBManage.Singleton.GetDBState();
            if (dbstate != null)
                lblDBState.Text = string.Format("Collections: {0} | DataSize: {4} | StorageSize: {5}", dbstate.CollectionCount, dbstate.ObjectCount, 
                    dbstate.IndexCount, dbstate.IndexSize, Common.FormatBytes(dbstate.DataSize), Common.FormatBytes(dbstate.StorageSize));
            else lblDBState.Text = string.Empty;

            ImmediateBackup_LoadData(list, dbstate);
        }

        /// <summary>
        /// Like Restore_Load but for mongodump, and a saved folder without the executable also
        /// opens the file dialog. The folder is saved only when the file exists.
        /// </summary>
        private void Load_MongodumpFile(Label lbl = null)
        {
            var dumpPath = smtConfig.Singleton.Mongodump_Path;
            var cmdFileName = Constants.MONGO_BACKUP_FILENAME;
            if (String.IsNullOrEmpty(dumpPath) || File.Exists(Path.Combine(dumpPath, cmdFileName)) == false)
            {
                ChooseFile(ref backupFilePath, cmdFileName, cmdFileName, ".exe(*.exe)|*.exe");
            }
            else
            {
                backupFilePath = Path.Combine(dumpPath, cmdFileName);
            }
            if (File.Exists(backupFilePath))
                smtConfig.Singleton.Mongodump_Path = Path.GetDirectoryName(backupFilePath);
        }


        /// <summary>
        /// Asks for a backup folder only when none is saved. If the dialog is cancelled, answering
        /// No to the warning calls this method again; Yes leaves the path empty.
        /// </summary>
        private void Load_BackupFolderPath()
        {
            var resultPath = smtConfig.Singleton.Backup_Path;
            if (string.IsNullOrEmpty(resultPath))
            {
                resultPath = ChooseFolder("Database backup path");
                if (string.IsNullOrEmpty(resultPath))
                {
                    if (MessageBox.Show("Backup tasks require a directory to store data. Are you sure you will give up choosing a directory? Clicking \"Yes\" will discard task creation.",
                        "Warnning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1)
                        == DialogResult.No)
                    {
                        Load_BackupFolderPath();
                    }
                }
                else smtConfig.Singleton.Backup_Path = resultPath;
            }
        }



        /// <summary>
        /// Resets the schedule inputs: recurrence to one week, no months, an empty day, and all
        /// modules unchecked.
        /// </summary>
        private void ClearData()
        {
            tbRecurWeeks.Text = "1";
            cbMonth.SelectedItems = new List<TreeNode>();
            cbDay.Text = "";
            SetCheckBoxListStatus(checkedListBox1, false);
        }

        /// <summary>
        /// Same select-all handling as checkedListBox2, but selections go to collections and
        /// indexs, and the status goes to lblChooseDBStatus.
        /// </summary>
        private void checkedListBox1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.Index == 0)
            {
                if (e.NewValue == CheckState.Checked)
                {
                    SetCheckBoxListStatus(checkedListBox1, true);
                    return;
                }
                else if (e.NewValue == CheckState.Unchecked)
                {
                    SetCheckBoxListStatus(checkedListBox1, false);
                    return;
                }
            }
            else
            {
                var val = (DBModuleState)(checkedListBox1.Items[e.Index]);
                SetCheckedBoxVal(checkedListBox1, ref collections, ref indexs, lblChooseDBStatus, val, e.NewValue);
            }
        }

        /// <summary>
        /// Starts at index 1 to leave the select-all item alone; each item whose state changes
        /// raises ItemCheck.
        /// </summary>
        private void SetCheckBoxListStatus(CheckedListBox box, bool isChecked)
        {
            for (int i = 1; i < box.Items.Count; i++)
            {
                box.SetItemChecked(i, isChecked);
            }
        }
    }
}
