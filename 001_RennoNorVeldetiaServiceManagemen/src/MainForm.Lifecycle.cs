/*
 * Runs the main window of a service management tool: its start-up, tray behaviour, service start
 * and stop, recovery, settings and log cleanup. The constructor and Load handler set up the window
 * and, on a thread-pool task, a one-second monitor timer. Shown then loads the configured paths
 * and the Service tab. Start and stop buttons collect services from ServiceManage and run
 * per-service pre-start checks that may write MongoDB or probe addresses through DBManage, then
 * pass the services to the service dialog, which calls back into a timed MongoDB connection check.
 * Recovery builds one RecoverData per service type and passes it through a confirm dialog and then
 * a recover dialog. Tab switches pause the refresh of hidden tabs and initialise each tab once,
 * and a BackgroundWorker shows a loading panel while a tab's data loads on the UI thread.
 */
using RennoNor.Veldetia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Linq;
using System.ServiceProcess;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using MongoDB.Bson;
using MongoDB.Driver;
using Newtonsoft.Json;
using Microsoft.Win32.TaskScheduler;
using RennoNor.Veldetia.ServiceManagementTool.Properties;
using RennoNor.MitaLix.Common;
using System.Net;
using System.Threading.Tasks;
using System.Net.Sockets;
using System.Timers;
using System.Reflection;
using System.Media;

namespace RennoNor.Veldetia.ServiceManagementTool
{
    public partial class MainForm : BaseForm
    {
        #region Version & Member
        /// <summary>
        /// Version of updated database
        /// </summary>
        private Version v1 = new Version("3.2.13");

        /// <summary>
        /// Thread synchronization object
        /// </summary>
        private ManualResetEvent resetEvent = new ManualResetEvent(true);

        /// <summary>
        /// Database server current status(Node/Service):no service/start/stop
        /// </summary>
        private ServiceState _MongoDBStatus = ServiceState.NoService;
        /// <summary>
        /// The Core Server, License Agent and Probe services use the same three-state tracking as
        /// MongoDB, and each starts at NoService.
        /// </summary>
        private ServiceState _CoreServerStatus = ServiceState.NoService;
        private ServiceState _LicenseAgentStatus = ServiceState.NoService;
        private ServiceState _ProbeStatus = ServiceState.NoService;

        #endregion
        #region Service Start or Stop

        #region Service Page

        public MainForm()
        {

            // This has to come first, because the lines below set properties on designer controls
            // such as panelServiceLoading and notifyIcon1.
            InitializeComponent();
            this.Icon = Resources.D_View;
            // The monitor timer updates controls from a non-UI thread; turning this off stops
            // WinForms from throwing on those calls.
            Control.CheckForIllegalCrossThreadCalls = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            // Filling the form makes the loading panel cover the whole client area;
            // panelServiceLoading_Resize then keeps lblLoading centred inside it.
            this.panelServiceLoading.Dock = DockStyle.Fill;
            this.notifyIcon1.Icon = Resources.D_View;
            // Diagnose is a process-wide singleton, so this sets the message level to Info for
            // every caller in the tool, not just for this form.
            RennoNor.MitaLix.Common.Diagnose.Singleton.DiagnoseStatus = DiagnoseGrade.Info;
        }
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Must run before anything reads smtConfig, including LoadConfigPath in MainForm_Shown
            // and Setting_LoadData on the Settings tab.
            smtConfig.Singleton.Init();
            this.btnTest.Visible = false;

            // The timer setup runs on a thread-pool task so the Load handler returns at once; the
            // InitMonitor flag keeps the setup from being repeated.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                if (InitMonitor)
                {
                    InitMonitor = false;
                    // A System.Timers.Timer raises Elapsed on thread-pool threads. With AutoReset
                    // true and a 1000 ms interval, monitorTimer_Elapsed runs about once a second
                    // until the timer is stopped.
                    monitorTimer = new System.Timers.Timer();
                    this.monitorTimer.AutoReset = true;
                    this.monitorTimer.Enabled = true;
                    this.monitorTimer.Interval = 1000;
                    this.monitorTimer.Elapsed += new System.Timers.ElapsedEventHandler(monitorTimer_Elapsed);
                    this.monitorTimer.Start();

                    RennoNor.MitaLix.Common.Diagnose.Singleton.WriteMsg(string.Format("InitMonitor"), DiagnoseGrade.Debug, true, true);
                    // Adds an entry for this tool's own process to performanceList, built by
                    // PerformanceMonitor from the current process name with MonitorType.All.
                    this.performanceList.Add(this.PerformanceMonitor(System.Diagnostics.Process.GetCurrentProcess().ProcessName, MonitorType.All, ""));
                }
            });

        }
        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Shown fires after Load, so smtConfig is already initialised here. LoadConfigPath
            // runs before Service_Load so the Service tab is filled using the loaded paths.
            LoadConfigPath();
            Service_Load();
        }
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult dr = MessageBox.Show("Are you sure to exit the program?\nClick \"No\" Hide Program to Pallet.",
                                              "Exit message", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            // Three outcomes. Yes ends the process through Exit. No cancels the close and hides
            // the window to the tray. Cancel only cancels the close, so the window stays as it
            // was.
            if (dr == DialogResult.Yes)
            {
                Exit();
            }
            else if (dr == DialogResult.No)
            {
                e.Cancel = true;
                this.HideForm();
            }
            else
                e.Cancel = true;
        }
        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            // Minimising while the Service tab (index 0) is selected stops its refresh, and
            // restoring to Normal reloads it. Other tabs are left alone, and Maximized changes
            // nothing here.
            if (WindowState == FormWindowState.Minimized)
            {
                int tabIndex = tabControl1.SelectedIndex;
                if (tabIndex == 0)
                {
                    Service_Stop();
                    return;
                }
                else if (tabIndex == 1)
                { return; }
            }
            else if (WindowState == FormWindowState.Normal)
            {
                int tabIndex = tabControl1.SelectedIndex;
                if (tabIndex == 0)
                { Service_Load(); }
            }
        }
        private void Exit()
        {
            // The tray icon is hidden first so it does not linger in the notification area after
            // the process ends. The config is saved and cts is cancelled before Environment.Exit
            // ends the process.
            this.notifyIcon1.Visible = false;
            smtConfig.Singleton.Save();
            cts.Cancel();
            Environment.Exit(Environment.ExitCode);
        }
        private void HideForm()
        {

            // Minimising before hiding matters: notifyIcon1_MouseDoubleClick restores the window
            // only when it is Minimized. On the Service tab, minimising also triggers Service_Stop
            // through MainForm_SizeChanged.
            WindowState = FormWindowState.Minimized;
            this.Hide();
        }
        private void ShowForm()
        {
            // Setting WindowState back to Normal raises SizeChanged, which reloads the Service tab
            // when it is the selected tab.
            base.Show();
            WindowState = FormWindowState.Normal;
        }
        #endregion
        #region Check Before Start

        private bool CheckLicenseAgentBeforeStart(out bool update)
        {
            // Returns false, meaning there is nothing to start, when the License Agent service is
            // not installed or is already running; in that case no address is checked or written.
            update = false;
            ServiceController sc = ServiceManage.Singleton.LicenseAgentService;
            if (sc == null || sc.Status == ServiceControllerStatus.Running)
            {
                return false;
            }
            string licenseIP = tbLicenseMongoIP.Text.Trim();
            IPAddress address;
            if (!IPAddress.TryParse(licenseIP, out address) && licenseIP.ToLower() != "localhost")
            {
                MessageBox.Show("The MongoDB IP address is invalid.\n\nYou can try input \"localhost\".", "Message",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // The address is written through DBManage only when it differs from the stored one,
            // and update carries the result of that write. An unchanged address leaves update
            // false.
            if (licenseIP != DBManage.Singleton.GetLicenseAgentMongoIP())
            {
                update = DBManage.Singleton.SetLicenseAgentMongoIP(licenseIP);
            }
            return true;
        }
        private bool CheckProbeBeforeStart(out bool update)
        {
            // update is set to true before anything else, so it reads true on every return path of
            // this method.
            update = true;
            ServiceController sc = ServiceManage.Singleton.ProbeService;
            if (sc == null || sc.Status == ServiceControllerStatus.Running)
            {
                return false;
            }
            // SelectedItem is null when nothing is chosen in the combo box; the stored probe
            // address is then left as it is, and the check still succeeds.
            string probeIP = cbProbeIP.SelectedItem as string;
            if (probeIP != null && probeIP != DBManage.Singleton.GetProbeServerIP())
            {
                DBManage.Singleton.SetProbeServerIP(probeIP);
            }
            return true;
        }
        private void ControlService(ServiceController sc, MonitorType process, Label lbl, bool isStartService = false)
        {
            // The label shows the pending action before the modal dialog opens. The
            // CheckDBConnection handler lets the dialog test the MongoDB connection through
            // serviceForm_CheckDBConnection.
            lbl.Text = isStartService ? "Starting" : "Stopping";
            serviceForm.AddService(sc, process, isStartService);
            serviceForm.CheckDBConnection += serviceForm_CheckDBConnection;
            DialogResult dr = serviceForm.ShowDialog(this);
        }

        #endregion
        #region Stop All Service
        private void btnStopAll_Click(object sender, EventArgs e)
        {
            // Hands every running service to the dialog with false, meaning stop. An Abort result
            // means the dialog hit an error, and its ExMessage is shown.
            serviceForm.AddService(ServiceManage.Singleton.GetAllRunningServices(), false);
            DialogResult dr = serviceForm.ShowDialog(this);
            if (dr == DialogResult.Abort)
                MessageBox.Show(serviceForm.ExMessage, "Service", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        #endregion
        #region Start All Service

        private void btnStartAll_Click(object sender, EventArgs e)
        {
            try
            {

                bool update = false;
                bool isCheckSuccess = true;
                Dictionary<ServiceController, MonitorType> servcies = ServiceManage.Singleton.GetAllStopedServices();
                // When there are no stopped services the handler returns silently, without running
                // any check or showing any dialog.
                if (servcies == null || !servcies.Any())
                {
                    return;
                }
                List<MonitorType> types = servcies.Values.ToList();
                bool isContainsMongoDB = types.Contains(MonitorType.MongoDB);
                bool isContainsCoreServer = types.Contains(MonitorType.Core);
                bool isContainsLicenseAgent = types.Contains(MonitorType.LicenseAgent);
                if (isContainsMongoDB)
                {
                    // The checks run in the order MongoDB, Core, License Agent, Probe. Because of
                    // the short-circuit &&, once one check fails the later ones are not run, so
                    // they write no addresses.
                    isCheckSuccess = isCheckSuccess && CheckMongoDBBeforStart(out update);
                }
                if (isContainsCoreServer)
                {
                    isCheckSuccess = isCheckSuccess && CheckCoreServiceBeforeStart(out update);
                }
                if (isContainsLicenseAgent)
                {
                    isCheckSuccess = isCheckSuccess && CheckLicenseAgentBeforeStart(out update);
                }
                if (types.Contains(MonitorType.Probe))
                {
                    isCheckSuccess = isCheckSuccess && CheckProbeBeforeStart(out update);
                }
                if (isCheckSuccess)
                {
                    // The address comparison applies only when both Core and License Agent are
                    // among the services to be started.
                    if (isContainsCoreServer && isContainsLicenseAgent)
                    {
                        string coreIP = tbCoreMongoIP.Text.Trim();
                        string licenseIP = tbLicenseMongoIP.Text.Trim();
                        bool isIP = ("localhost".Equals(coreIP, StringComparison.InvariantCultureIgnoreCase) || "127.0.0.1".Equals(coreIP, StringComparison.InvariantCultureIgnoreCase))
                                    && ("localhost".Equals(licenseIP, StringComparison.InvariantCultureIgnoreCase) || "127.0.0.1".Equals(licenseIP, StringComparison.InvariantCultureIgnoreCase));
                        if (!isIP && !coreIP.Equals(licenseIP, StringComparison.InvariantCultureIgnoreCase))
                        {
                            string errmessage = string.Format("Core Server's MongoDB IP address({0}) is different from License Agent Server's MongoDB IP address({1}), which may lead to database connection failure and termination of the task. Are you sure to continue the task?",
                                coreIP, licenseIP);
                            DialogResult rasult = MessageBox.Show(errmessage,
                                            "Message",
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Warning,
                                            MessageBoxDefaultButton.Button1);
                            if (rasult == DialogResult.No)
                            {
                                return;
                            }
                        }
                        else
                        {
                            DialogResult confirmStart = MessageBox.Show("Before starting the \"Core Server\" service and \"License Agent Server\" service, it checks whether the MongoDB database can be connected properly. If the connection fails, the task will be terminated. Are you sure to continue the task?",
                                                 "Message",
                                                 MessageBoxButtons.YesNo,
                                                 MessageBoxIcon.Warning,
                                                 MessageBoxDefaultButton.Button1);
                            if (confirmStart == DialogResult.No)
                            {
                                return;
                            }
                        }
                    }
                    // true asks the dialog to start the stopped services; it may call
                    // serviceForm_CheckDBConnection before starting Core or License Agent.
                    serviceForm.AddService(servcies, true);
                    serviceForm.CheckDBConnection += serviceForm_CheckDBConnection;
                    DialogResult serviceDialogResult = serviceForm.ShowDialog(this);

                }
            }
            catch (Exception ex)
            {
                // Any exception thrown by the checks, the address writes or the dialog ends up
                // here and is shown as an error message, and nothing further is started.
                MessageBox.Show(ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// 检查MongoDB连接是否正常，超时返回false
        /// </summary>
        bool serviceForm_CheckDBConnection(MonitorType t, int timeoutMilliseconds)
        {
            // CheckDBConnection returns null when the check ran past its time limit, so a timeout
            // and a failed connection both come back as false.
            ReturnModel model = CheckDBConnection(t, timeoutMilliseconds);
            return model == null ? false : model.result;

        }
        bool _checkDatabaseConnect(MonitorType t)
        {
            // Only Core and License Agent have a MongoDB address box. Any other type returns false
            // without trying to connect, and the database out value is not used.
            MongoDatabase database;
            if (t == MonitorType.Core)
            {
                return Common.CheckMongoDBConnectByIP(this.tbCoreMongoIP.Text.Trim(), out database);
            }
            else if (t == MonitorType.LicenseAgent)
            {
                return Common.CheckMongoDBConnectByIP(this.tbLicenseMongoIP.Text.Trim(), out database);
            }
            return false;
        }
        private ReturnModel _CheckDBConnection(object obj)
        {
            // obj must be a boxed MonitorType; the object parameter lets this method fit the
            // callback that Timeout expects.
            return new ReturnModel() { result = _checkDatabaseConnect((MonitorType)obj) };
        }
        /// <summary>
        /// 检查回调checkDatabaseConnection超时
        /// </summary>
        private ReturnModel CheckDBConnection(object obj, double timeoutMilliseconds)
        {
            // DoWithTimeout returns true when the callback did not finish within the limit. For
            // example, with 5000 ms and a MongoDB host that never answers, this method returns
            // null, even though returnModel was read beforehand.
            Timeout time = new Timeout(this._CheckDBConnection, obj);
            bool isTimeOut = time.DoWithTimeout(TimeSpan.FromMilliseconds(timeoutMilliseconds));
            ReturnModel returnModel = time.returnModel;
            if (isTimeOut)
            {
                return null;
            }
            return returnModel;
        }

        #endregion
        #region Recover

        private void btnRecover_Click(object sender, EventArgs e)
        {
            // TryToRecover opens modal dialogs, so the button stays disabled for the whole
            // recovery and is enabled again only after the last dialog closes.
            this.btnRecover.Enabled = false;
            TryToRecover(MonitorType.All);
            this.btnRecover.Enabled = true;
        }

        void recoverForm_SetDefaultValue(List<ControlData> da)
        {
            // Only entries that are both selected and not disabled are applied. Each one updates
            // its on-screen control and the stored setting through DBManage; the other entries are
            // ignored.
            if (da != null && da.Any())
            {
                foreach (var item in da)
                {
                    // The as cast gives null when an entry's value is not a string, and that null
                    // is what gets written.
                    string value = item.value as string;
                    if (item.control == ControlType.CoreMongoDBIP)
                    {
                        if (item.selected && !item.disabled)
                        {
                            this.tbCoreMongoIP.Text = value;
                            DBManage.Singleton.SetCoreMongoIP(value);
                        }
                    }
                    if (item.control == ControlType.LicenseMongoDBIP)
                    {
                        if (item.selected && !item.disabled)
                        {
                            this.tbLicenseMongoIP.Text = value;
                            DBManage.Singleton.SetLicenseAgentMongoIP(value);
                        }
                    }
                    if (item.control == ControlType.CoreHttpPort)
                    {
                        if (item.selected && !item.disabled)
                        {
                            this.tbHttpPort.Text = value;
                            DBManage.Singleton.SetCoreHttpPort(value);
                        }
                    }
                    if (item.control == ControlType.CoreHttpsPort)
                    {
                        if (item.selected && !item.disabled)
                        {
                            this.tbHttpsPort.Text = value;
                            DBManage.Singleton.SetCoreHttpsPort(value);
                        }
                    }
                    if (item.control == ControlType.ProbeIP)
                    {
                        if (item.selected && !item.disabled)
                        {
                            // The combo box is refilled with the machine's current IPv4 addresses
                            // before the value is selected, so the list matches what the recover
                            // step chose from.
                            var v4Ip = RennoNor.MitaLix.Common.MachineInfoHelper.GetV4IP();
                            this.cbProbeIP.Items.Clear();
                            this.cbProbeIP.Items.AddRange(v4Ip.ToArray());
                            this.cbProbeIP.SelectedItem = value;
                            DBManage.Singleton.SetProbeServerIP(value);

                        }
                    }
                }
            }
        }
        private List<ControlData> _GetControlData(List<MonitorType> ts)
        {
            List<ControlData> datas = new List<ControlData>();
            // A null or empty type list gives an empty result. Otherwise each matching type adds
            // entries that pair a default value with two opposite flags, based on whether the
            // current value already equals that default.
            if (ts != null && ts.Any())
            {
                if (ts.Contains(MonitorType.All) || ts.Contains(MonitorType.Core))
                {
                    bool isHttpPortOk = tbHttpPort.Text == "80";
                    bool isHttpsPortOk = tbHttpsPort.Text == "443";
                    bool isCoreMongoIPOk = tbCoreMongoIP.Text == "127.0.0.1" || tbCoreMongoIP.Text == "localhost";
                    datas.Add(new ControlData(MonitorType.Core, ControlType.CoreHttpPort, "80", !isHttpPortOk, isHttpPortOk));
                    datas.Add(new ControlData(MonitorType.Core, ControlType.CoreHttpsPort, "443", !isHttpsPortOk, isHttpsPortOk));
                    datas.Add(new ControlData(MonitorType.Core, ControlType.CoreMongoDBIP, "127.0.0.1", !isCoreMongoIPOk, isCoreMongoIPOk));
                }
                if (ts.Contains(MonitorType.All) || ts.Contains(MonitorType.LicenseAgent))
                {
                    bool isLicenseMongoDBIP = tbLicenseMongoIP.Text == "127.0.0.1" || tbLicenseMongoIP.Text == "localhost";
                    datas.Add(new ControlData(MonitorType.LicenseAgent, ControlType.LicenseMongoDBIP, "127.0.0.1", !isLicenseMongoDBIP, isLicenseMongoDBIP));
                }
                if (ts.Contains(MonitorType.All) || ts.Contains(MonitorType.Probe))
                {
                    var v4Ip = RennoNor.MitaLix.Common.MachineInfoHelper.GetV4IP();
                    bool isProbeIP = (cbProbeIP.SelectedItem as string) == v4Ip[0];
                    datas.Add(new ControlData(MonitorType.Probe, ControlType.ProbeIP, v4Ip[0], !isProbeIP, isProbeIP));
                }
            }
            return datas;

        }
        private RecoverData _GetRecoverData(MonitorType type)
        {
            // A service type that is not installed yields a RecoverData with no fields set.
            // Otherwise the entry carries the processes holding that type's port and its default
            // control values.
            ServiceController sc = ServiceManage.Singleton.GetServiceByType(type);
            if (sc != null)
            {
                var portProcesses = GetTakeupPortProcess(type);
                var controlData = _GetControlData(new List<MonitorType> { type });

                return _GetRecoverData(sc, type, portProcesses, controlData);
            }

            return new RecoverData();
        }
        private RecoverData _GetRecoverData(ServiceController sc, MonitorType type, List<ProcessData> ps, List<ControlData> datas)
        {
            return new RecoverData()
            {
                type = type,
                sc = sc,
                ps = ps,
                data = datas
            };
        }

        public List<RecoverData> GetRecoverDatas(MonitorType type)
        {
            List<RecoverData> recoverList = new List<RecoverData>();
            switch (type)
            {
                // All expands to six entries in a fixed order (IIS, ProbeFile, Probe,
                // LicenseAgent, Core, MongoDB), which is the order the confirm dialog receives
                // them in. None gives an empty list.
                case MonitorType.All:
                    recoverList.Add(_GetRecoverData(MonitorType.IIS));
                    recoverList.Add(_GetRecoverData(MonitorType.ProbeFile));
                    recoverList.Add(_GetRecoverData(MonitorType.Probe));
                    recoverList.Add(_GetRecoverData(MonitorType.LicenseAgent));
                    recoverList.Add(_GetRecoverData(MonitorType.Core));
                    recoverList.Add(_GetRecoverData(MonitorType.MongoDB));
                    break;
                case MonitorType.None:
                    break;
                default:
                    recoverList.Add(_GetRecoverData(type));
                    break;
            }
            return recoverList;
        }
        public void TryToRecover(MonitorType t, string title = "Recover")
        {
            List<RecoverData> recoverList = GetRecoverDatas(t);
            // The warning appears when no entry is marked valid. title is used only for this
            // warning box.
            if (recoverList == null || !recoverList.Exists(tt => tt.isVaildData))
            {
                MessageBox.Show("There is no data to recover.", title, MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
            }
            else
            {
                confirmForm.Init(recoverList, "Recover");
                // Only a Yes answer goes on. The recover dialog then gets the subset that
                // confirmForm returns, not the full list built above.
                if (confirmForm.ShowDialog() == DialogResult.Yes)
                {

                    this.recoverForm.Init(confirmForm.GetRecoverDatas(), "Recover");
                    DialogResult dr = recoverForm.ShowDialog(this);
                }
            }
        }
        #endregion
        #region Fix Error[ Probe \ProbeFile \LicenseAgent \Core ]

        //Fix probe server
        private void lblProbeFix_Click(object sender, EventArgs e)
        {
            // Each Fix label runs the same recovery flow, limited to one service type, with its
            // own title for the no-data warning.
            TryToRecover(MonitorType.Probe, "Fix Probe Server");
        }
        //Probe file
        private void lblProbeFileFix_Click(object sender, EventArgs e)
        {
            TryToRecover(MonitorType.ProbeFile, "Fix Probe File Server");
        }
        //Core
        private void lblCoreFix_Click(object sender, EventArgs e)
        {
            TryToRecover(MonitorType.Core, "Fix Core Server");
        }
        //License
        private void lblLicenseFix_Click(object sender, EventArgs e)
        {
            TryToRecover(MonitorType.LicenseAgent, "Fix License Agent Server");
        }
        #endregion

        #endregion

        #region Setting and Log Files

        private void Setting_Init()
        {
            //backup path
            this.tbBackupPath.ForeColor = System.Drawing.Color.Gray;
            // These grey text colours are applied once, on the first visit to the Settings tab,
            // through the Setting_isInit flag in tabControl1_SelectedIndexChanged.
            this.tbCorePath.ForeColor = System.Drawing.Color.Gray;
            this.tbLicensePath.ForeColor = System.Drawing.Color.Gray;
            this.tbProbePath.ForeColor = System.Drawing.Color.Gray;
            this.tbMongodumpPath.ForeColor = System.Drawing.Color.Gray;
            this.tbMongoRestorePath.ForeColor = System.Drawing.Color.Gray;

        }
        private void SystemSetting_Load()
        {
            // bgw_DoWork runs Setting_LoadData on the UI thread behind the loading panel.
            // RunWorkerAsync throws InvalidOperationException if bgw is still busy with an earlier
            // load.
            bgw.RunWorkerAsync(BgwProcess.Setting);
        }
        private void Setting_LoadData()
        {
            tbBackupPath.Text = smtConfig.Singleton.Backup_Path;
            tbCorePath.Text = smtConfig.Singleton.CoreServer_Path;
            tbLicensePath.Text = smtConfig.Singleton.LicenseAgent_Path;
            tbProbePath.Text = smtConfig.Singleton.Probe_Path;
            tbMongodumpPath.Text = smtConfig.Singleton.Mongodump_Path;
            tbMongoRestorePath.Text = smtConfig.Singleton.Mongorestore_Path;
            // ScanLogFiles reads the paths from smtConfig rather than from these text boxes, so it
            // sees the same values just copied into them.
            ScanLogFiles();
        }

        private void btnPathBackup_Click(object sender, EventArgs e)
        {
            // The trimmed text is stored in smtConfig only when ChooseFolder returns true; the
            // other path buttons below follow the same pattern. Exit also calls
            // smtConfig.Singleton.Save.
            if (ChooseFolder(tbBackupPath, "Database backup path"))
                smtConfig.Singleton.Backup_Path = tbBackupPath.Text.Trim();
        }

        private void btnPathCore_Click(object sender, EventArgs e)
        {
            if (ChooseFolder(tbCorePath, "Core Server path"))
                smtConfig.Singleton.CoreServer_Path = tbCorePath.Text.Trim();
        }
        private void btnPathLicense_Click(object sender, EventArgs e)
        {
            if (ChooseFolder(tbLicensePath, "License Agent path"))
                smtConfig.Singleton.LicenseAgent_Path = tbLicensePath.Text.Trim();
        }
        private void btnPathProbe_Click(object sender, EventArgs e)
        {
            if (ChooseFolder(tbProbePath, "Probe Server path"))
                smtConfig.Singleton.Probe_Path = tbProbePath.Text.Trim();
        }
        private void btnPathMongodump_Click(object sender, EventArgs e)
        {
            if (ChooseFolder(tbMongodumpPath, "mongodump path"))
                smtConfig.Singleton.Mongodump_Path = tbMongodumpPath.Text.Trim();
        }
        private void btnPathMongorestore_Click(object sender, EventArgs e)
        {
            if (ChooseFolder(tbMongoRestorePath, "mongorestore path"))
                smtConfig.Singleton.Mongorestore_Path = tbMongoRestorePath.Text.Trim();
        }
        /// <summary>
        /// 初始化扫描日志
        /// </summary>
        void ScanLogFiles()
        {
            // Files come from five sources: the "log" folder under the Core path, the "log" folder
            // under the License Agent path, probe diagnostic files, the tool's own "log" folder,
            // and the MongoDB log with its siblings. An empty configured path becomes "", which
            // LoadFiles turns into no files.
            string tfPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");//工具日志
            string coreLogPath = smtConfig.Singleton.CoreServer_Path;//core路径
            string coreLogFoldPath = string.IsNullOrEmpty(coreLogPath) ? "" : Path.Combine(coreLogPath, "log"); //core日志文件夹
            string licenseLogPath = smtConfig.Singleton.LicenseAgent_Path; //license路径
            string licenseLogFoldPath = string.IsNullOrEmpty(licenseLogPath) ? "" : Path.Combine(licenseLogPath, "log"); //license日志
            string probePath = smtConfig.Singleton.Probe_Path;//probe路径

            //加载文件
            List<FileInfo> files = new List<FileInfo>();
            files.AddRange(LoadFiles(coreLogFoldPath)); //1 core log file
            files.AddRange(LoadFiles(licenseLogFoldPath));//2 license agent log file


            //3 probe  
            var diags = LoadFiles(probePath).Where(t => t.Extension == ".diag" && t.Name.StartsWith("probesvr.")).ToList();
            files.AddRange(diags);
            //4 tool file
            files.AddRange(LoadFiles(tfPath));
            // The MongoDB log path is looked up once: first the MongoLogFile value in the Core
            // config file, then the smtConfig value. A non-empty result is kept in mongoLogPath
            // for later scans; an empty one is looked up again on the next scan.
            if (string.IsNullOrEmpty(mongoLogPath))
            {
                string path = Common.GetConfigValue(DBManage.Singleton.CoreConfigFile, "MongoLogFile");
                if (string.IsNullOrEmpty(path))
                {
                    path = smtConfig.Singleton.MongoLogFile_path;
                }
                mongoLogPath = path;
            }
            if (!string.IsNullOrEmpty(mongoLogPath))
            {
                string mongoFileName = Path.GetFileName(mongoLogPath);
                // Matching on the file-name prefix also picks up rotated copies. For "mongod.log",
                // both "mongod.log" and "mongod.log.1" in the same folder are listed.
                var mongologs = LoadFiles(Path.GetDirectoryName(mongoLogPath)).Where(t => t.Name.StartsWith(mongoFileName)).ToList();
                files.AddRange(mongologs);

            }
            // LogFiles keeps this scan's list; Clear All deletes exactly these files, not whatever
            // is on disk later.
            LogFiles = files;
            int fileCount = 0; long fz = 0;
            List<string> logStrs = new List<string>();
            if (files.Any())
            {
                fileCount = files.Count;

                foreach (var item in files)
                {
                    fz += item.Length;
                }
                logStrs = files.Select(t => t.FullName).ToList();
                // "All" is inserted at index 0 only when there are files, and ckLogList_ItemCheck
                // treats index 0 as select-all. With no files the list is empty and has no "All"
                // entry.
                logStrs.Insert(0, "All");
            }
            ckLogList.DataSource = logStrs;
            // Setting a new DataSource and unchecking every item means a rescan drops any earlier
            // selection.
            for (int i = 0; i < ckLogList.Items.Count; i++)
            {
                ckLogList.SetItemChecked(i, false);
            }
            // For example, 3 files totalling 2048 bytes give "3 files" with the size formatted by
            // Common.FormatBytes and the scan time as HH:mm:ss.
            lblLogUpdateTime.Text = string.Format("{0} files {1} size, Update time: {2}", fileCount, Common.FormatBytes(fz), DateTime.Now.ToString("HH:mm:ss"));

        }
        private List<FileInfo> LoadFiles(string foldPath)
        {
            // GetFiles with no pattern lists only the folder's top level. A null, empty or missing
            // folder returns an empty list instead of throwing.
            if (!string.IsNullOrEmpty(foldPath) && Directory.Exists(foldPath))
            {
                DirectoryInfo d = new DirectoryInfo(foldPath);
                return d.GetFiles().ToList();
            }
            return new List<FileInfo>();

        }
        private void btnScanLogs_Click(object sender, EventArgs e)
        {
            ScanLogFiles();

        }
        List<FileInfo> LogFiles = new List<FileInfo>();
        private void btnClearLogs_Click(object sender, EventArgs e)
        {
            if (ckLogList.CheckedItems.Count > 0)
            {
                if (MessageBox.Show("Are you sure you want to delete the selected log files?", "Message", MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    List<FileInfo> deletefs = new List<FileInfo>();
                    // The "All" entry is skipped, and every other checked entry is a full path
                    // that becomes a FileInfo for deletion.
                    for (int i = 0; i < ckLogList.CheckedItems.Count; i++)
                    {
                        string fp = ckLogList.CheckedItems[i] as string;
                        if (fp != "All")
                        {
                            deletefs.Add(new FileInfo(fp));
                        }
                    }
                    this.ClearupLogs(deletefs);
                }
            }
            else
            {
                MessageBox.Show("Select at least one log file to continue.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }
        private void btnClearAll_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to delete all log files?", "Message", MessageBoxButtons.YesNo,
                                           MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                this.ClearupLogs(LogFiles);

        }
        private TaskForm tForm = new TaskForm();
        private TaskForm taskForm
        {
            get
            {
                // A new TaskForm is made when the old one is null or disposed, so the dialog can
                // be shown again after disposal.
                if (tForm == null || tForm.IsDisposed)
                {
                    tForm = new TaskForm();
                }
                return tForm;
            }
        }
        private void ClearupLogs(List<FileInfo> logs)
        {

            // The task dialog gets groupBox7's caption as its title and the full file paths as its
            // arguments. Because the dialog is modal, the rescan runs only after it closes and
            // then shows what is left.
            taskForm.TaskTitle = groupBox7.Text;
            taskForm.args = logs.Select(t => t.FullName).ToList();
            DialogResult dr = this.taskForm.ShowDialog(this);
            ScanLogFiles();
        }

        private void ckLogList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the item's state changes, so NewValue is the state "All" is
            // about to take; that state is applied to the whole list.
            if (e.Index == 0)
            {
                if (e.NewValue == CheckState.Checked)
                {
                    SetCheckBoxListStatus(ckLogList, true);
                }
                else if (e.NewValue == CheckState.Unchecked)
                {
                    SetCheckBoxListStatus(ckLogList, false);
                }
            }
        }

        #endregion

        #region Backup

        ServiceForm sForm = new ServiceForm();
        RecoverForm rForm = new RecoverForm();
        ConfirmForm cForm = new ConfirmForm();

        /// <summary>
        /// Empty until ScanLogFiles resolves the MongoDB log path, then reused for later scans.
        /// </summary>
        string mongoLogPath = string.Empty; //mongobd log path

        #endregion
        #region Backup
        /// <summary>
        /// A TaskService created with no arguments connects to the local machine's Task Scheduler.
        /// </summary>
        private Microsoft.Win32.TaskScheduler.TaskService ts = new Microsoft.Win32.TaskScheduler.TaskService();
        private string vbsFilePath = System.AppDomain.CurrentDomain.BaseDirectory + "VeldeTia_DB_Backup.vbs";
        private string batFilePath = System.AppDomain.CurrentDomain.BaseDirectory + "VeldeTia_Database_Backup.bat";
        private string rootPath = System.AppDomain.CurrentDomain.BaseDirectory;
        private string backupFilePath = String.Empty;
        private string restoreFilePath = String.Empty;
        private DateTime NextExcuteBackupTime = DateTime.Now;
        private TimeSpan dtTo = new TimeSpan(-1);
        private System.Media.SoundPlayer sp = new System.Media.SoundPlayer();
        private System.Timers.Timer timer = new System.Timers.Timer();
        #endregion

        #region Diagnostic support
        DateTime beforDT = DateTime.Now;
        DateTime afterDT = DateTime.Now;
        /// <summary>
        /// Starts true so the thread-pool task in MainForm_Load sets up the monitor timer and
        /// clears it.
        /// </summary>
        bool InitMonitor = true;
        /// <summary>
        /// Text appended to the tray icon's tooltip by notifyIcon1_MouseMove.
        /// </summary>
        string monitorDash = string.Empty;
        List<PerformanceData> performanceList = new List<PerformanceData>();
        #endregion

        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // HideForm always leaves the window Minimized, so a double-click restores it after it
            // was hidden to the tray.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.ShowForm();
            }
        }

        private void menuExit_Click(object sender, EventArgs e)
        {
            // Calls Exit directly rather than Close, so the exit confirmation in
            // MainForm_FormClosing is not shown.
            Exit();
        }

        private void menuHide_Click(object sender, EventArgs e)
        {
            HideForm();
        }

        private void menuShow_Click(object sender, EventArgs e)
        {
            ShowForm();
        }


        #region Event

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int currentindex = tabControl1.SelectedIndex;
            // The hidden tabs' refresh is stopped before the new tab loads. Only the Service and
            // Backup tabs have a stop step.
            if (currentindex != 0)
                Service_Stop();
            if (currentindex != 1)
                Backup_Stop();

            // Tabs by index: 0 Service, 1 Backup, 2 Restore, 3 Settings. Each of the last three
            // runs its Init once, guarded by its flag, and then its Load on every visit. For
            // example, going from 0 to 3 runs Service_Stop, Backup_Stop, then Setting_Init the
            // first time, then SystemSetting_Load.
            switch (currentindex)
            {
                case 0:
                    Service_Load();
                    break;
                case 1:
                    if (Backup_isInit)
                    {
                        Backup_isInit = false;
                        Backup_Init();
                    }

                    Backup_Load();
                    break;
                case 2:
                    if (Restore_isInit)
                    {
                        Restore_isInit = false;
                        Restore_Init();
                    }
                    Restore_Load();
                    break;

                case 3:
                    if (Setting_isInit)
                    {
                        Setting_isInit = false;
                        Setting_Init();
                    }
                    SystemSetting_Load();
                    break;
                default:
                    break;
            }
        }
        private void panelServiceLoading_Resize(object sender, EventArgs e)
        {
            // Integer division centres the label. For example, a 400-pixel panel and a 101-pixel
            // label give Left = 149.
            lblLoading.Left = (panelServiceLoading.Width - lblLoading.Width) / 2;
            lblLoading.Top = (panelServiceLoading.Height - lblLoading.Height) / 2;
        }

        #region Background
        private void bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Invoke blocks this worker thread until the delegate returns, so RunWorkerCompleted,
            // which hides the panel, runs only after the load has finished.
            BgwProcess process = (BgwProcess)e.Argument;
            // The control work below is marshalled to the UI thread. The panel stays on top until
            // RunWorkerCompleted hides it.
            this.Invoke((MethodInvoker)delegate
            {
                panelServiceLoading.BringToFront();
                panelServiceLoading.Show();
                // The load below runs on the UI thread; the panel is painted before it starts.
                panelServiceLoading.Refresh();
                switch (process)
                {
                    case BgwProcess.Service:
                        Service_LoadData();
                        break;
                    case BgwProcess.Backup:
                        Backup_LoadData();
                        break;
                    // Restore and unknown values load nothing here, so the panel is shown and then
                    // hidden again straight away.
                    case BgwProcess.Restore:

                        break;
                    case BgwProcess.Setting:
                        Setting_LoadData();
                        break;
                    default:
                        break;
                }
            });
        }

        private void bgw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        private void bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Raised after DoWork ends, including when it threw, so the loading panel is hidden in
            // both cases.
            panelServiceLoading.Hide();
        }
        #endregion
        #endregion

        #region ToollTip
        private void notifyIcon1_MouseMove(object sender, MouseEventArgs e)
        {   
            // The tooltip is rebuilt on every mouse move so it shows the latest monitorDash text
            // under the assembly name.
            notifyIcon1.Text = string.Format("{0}\n{1}" ,Assembly.GetExecutingAssembly().GetName().Name,monitorDash);
        }
        #endregion
    }
}
