/*
 * Watches a set of Windows services (IIS, MongoDB, a core server, a license agent, a probe and a
 * probe file server) and shows their state on the form. On its first call, Service_LoadData does
 * one-time setup. It then starts a background loop that, while the shared resetEvent is signalled,
 * marshals Service_Process onto the UI thread and sleeps about a second between passes. Each pass
 * calls initData, which reads every service controller through SetServiceStatus and compares the
 * results with the states stored on the previous pass to decide what to reload. It also checks
 * MongoDB connections and port conflicts, then writes labels through SetStatus. Service_Stop, or
 * any exception in a pass, resets the event to pause the loop; the next Service_LoadData sets it
 * again.
 */
using RennoNor.MitaLix.Common;
using RennoNor.MitaLix.CoreServerData;
using MongoDB.Bson;
using MongoDB.Driver;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using System.Windows.Forms;

namespace RennoNor.Veldetia.ServiceManagementTool
{
    public partial class MainForm : BaseForm
    {
        #region main thread

        #region main thread function 

        /// <summary>
        /// Only queues the BgwProcess.Main job on bgw; the work runs in whatever DoWork handler the
        /// worker raises.
        /// </summary>
        private void Service_Load()
        {
            bgw.RunWorkerAsync(BgwProcess.Main);

        }

        /// <summary>
        /// Setup inside the isInit block runs once. Every call re-runs InitDB and a full
        /// initData(true). The polling task is created on the first call; later calls only resume
        /// it through resetEvent.Set.
        /// </summary>
        private void Service_LoadData()
        {
            if (isInit)
            {
                // Cleared before the setup steps, so a later call does not subscribe
                // SetDefaultValue a second time or rebuild the view.
                isInit = false;
                recoverForm.SetDefaultValue += recoverForm_SetDefaultValue;
                RennoNor.MitaLix.Common.CoreConfig.Singleton.Init();
                DBManage.Singleton.Run();
                // The three paths are assigned before InitDB and initData run below, and those
                // calls then work through DBManage.
                DBManage.Singleton.CoreConfigFile = System.IO.Path.Combine(smtConfig.Singleton.CoreServer_Path, "RennoNor.Veldetia.CoreServer.exe.config");
                DBManage.Singleton.LicenseAgentConfigFile = System.IO.Path.Combine(smtConfig.Singleton.LicenseAgent_Path, "RennoNor.VeldeTia.LicenseAgent.exe.config");
                DBManage.Singleton.ProbeDBPath = System.IO.Path.Combine(smtConfig.Singleton.Probe_Path, "probe_data.db");
                ServiceManage.Singleton.Run();
                // Puts every row into its Unknown, disabled state before the first initData pass
                // fills it in.
                initView();
            }
            //consider start up case
            DBManage.Singleton.InitDB();
            // init=true makes every section reload configuration values and reconnect, instead of
            // relying on change detection against a previous pass that has not happened yet.
            initData(true);
            // serviceTask keeps the single loop, so a repeat call resumes it rather than starting
            // a second loop that would poll in parallel.
            if (serviceTask is null)
            {
                serviceTask = Task.Factory.StartNew(() =>
                {
                    // Cancellation is checked only at the top of each pass. A loop paused in
                    // WaitOne stays blocked until the event is set, even after the token is
                    // cancelled.
                    while (true)
                    {
                        //task cancel
                        if (token.IsCancellationRequested)
                            return;
                        //Pause
                        resetEvent.WaitOne();
                        // Service_Process reads and writes controls, so it runs on the UI thread.
                        // The sleep stays on the worker so the form remains responsive between
                        // passes.
                        ControlInvoker.Invoke(this, Service_Process);
                        Thread.Sleep(1000);
                    }
                }, token);

            }
            else
                resetEvent.Set();

        }

        /// <summary>
        /// Performs one refresh pass. An exception pauses the loop by resetting the event, so a
        /// failing check is not repeated every second; monitoring resumes only when
        /// Service_LoadData sets the event again.
        /// </summary>
        private void Service_Process()
        {
            try
            {
                initData();
                // The timestamp moves only after a pass that completed without throwing, so it
                // shows the last successful refresh.
                lblUptime.Text = $"Update time: {DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")}";
            }
            catch (Exception e)
            {
                resetEvent.Reset();
                // Replaces the timestamp so the user can see that polling is paused.
                lblUptime.Text = "Stop monitoring";
                Diagnose.Singleton.WriteException(e, DiagnoseGrade.Fatal, true);
            }
        }

        /// <summary>
        /// Only pauses the loop. A pass already queued still finishes, and the task then waits at
        /// WaitOne on its next iteration.
        /// </summary>
        private void Service_Stop()
        {
            resetEvent.Reset();

        }

        #endregion

        #region private function

        /// <summary>
        /// Creates the form lazily and again after the previous instance was disposed (for example
        /// closed), so each access returns an instance that was not disposed at the time of the
        /// check.
        /// </summary>
        private ServiceForm serviceForm
        {
            get
            {
                if (sForm is null || sForm.IsDisposed)
                {
                    sForm = new ServiceForm();
                }
                return sForm;
            }
        }

        /// <summary>
        /// Same lazy pattern as serviceForm. The first Service_LoadData call subscribes to
        /// SetDefaultValue on whatever instance exists then; a recreated instance does not get that
        /// subscription.
        /// </summary>
        private RecoverForm recoverForm
        {
            get
            {
                if (rForm is null || rForm.IsDisposed)
                {
                    rForm = new RecoverForm();
                }
                return rForm;
            }
        }

        /// <summary>
        /// Same lazy pattern as serviceForm, recreated after disposal.
        /// </summary>
        private ConfirmForm confirmForm
        {
            get
            {
                if (cForm is null || cForm.IsDisposed)
                {
                    cForm = new ConfirmForm();
                }
                return cForm;
            }
        }

        //init
        private void initView()
        {
            // Resets every monitored row to Unknown with its buttons and inputs disabled. initData
            // later enables them according to each service's state.
            toolTip1.SetToolTip(dbUpgrade, "Link to D-View 7 official website upgrade MongoDB(https://vendor.example)");
            // The upgrade link and the version warning stay hidden until GetMongoDBStatus finds a
            // MongoDB version below the recommended minimum.
            dbUpgrade.Visible = false;

            // Each Fix marker is shown only when initData finds a non-default setting or a port
            // conflict for that service.
            lblCoreFix.Visible = false;
            lblLicenseFix.Visible = false;
            lblProbeFileFix.Visible = false;
            lblProbeFix.Visible = false;

            #region IIS

            //IIS
            lblIIS.Text = "Unknown";
            lblIIS.ForeColor = UnknownColor;
            btnIISStart.Enabled = false;
            btnIIS.Enabled = false;

            #endregion
            #region MongoDB

            //MongoDB
            lblMongodb.Text = "Unknown";
            lblMongodb.ForeColor = UnknownColor;
            lblMongoVersion.Text = "Unknown";
            lblMongoPort.Text = "Unknown";
            lblMongoMemory.Text = "Unknown";
            lblMongoVerWarn.Visible = false;
            lblMongoVerWarn.Text = "     The installed MongoDB may incur a risk of data loss.";
            // The tooltip repeats the warning text so it remains readable when the label is
            // narrow.
            toolTip1.SetToolTip(this.lblMongoVerWarn, "The installed MongoDB may incur a risk of data loss.");
            lblMongoVerWarn.ForeColor = System.Drawing.Color.Red;
            lblMongoVersion.ForeColor = UnknownColor;
            lblMongoPort.ForeColor = UnknownColor; ;
            lblMongoMemory.ForeColor = UnknownColor;
            btnMongo.Enabled = false;
            btnMongoStart.Enabled = false;
            #endregion

            #region CoreServer

            //CoreServer
            lblCoreServer.Text = "Unknown";
            lblCoreServer.ForeColor = UnknownColor;
            lblCoreVersion.Text = "Unknown";
            lblCoreVersion.ForeColor = UnknownColor;
            // The core inputs start empty and disabled. UpdateCoreStatus fills them, and initData
            // enables them only while the core service is stopped.
            tbCoreMongoIP.Text = String.Empty;
            tbCoreMongoIP.Enabled = false;
            tbHttpPort.Text = String.Empty;
            tbHttpPort.Enabled = false;
            tbHttpsPort.Text = String.Empty;
            tbHttpsPort.Enabled = false;
            btnCoreServer.Enabled = false;
            btnCoreServerStart.Enabled = false;

            #endregion

            #region LicenseAgent

            //LicenseAgent
            lblLicenseAgent.Text = "Unknown";
            lblLicenseAgent.ForeColor = UnknownColor;

            tbLicenseMongoIP.Text = string.Empty;
            tbLicenseMongoIP.Enabled = false;
            btnLicenseAgent.Enabled = false;
            btnLicenseAgentStart.Enabled = false;

            #endregion

            #region Probe Server

            //ProbeServer 
            lblProbe.Text = "Unknown";
            lblProbe.ForeColor = UnknownColor;
            lblProbeVersion.Text = "Unknown";
            lblProbeVersion.ForeColor = UnknownColor;

            // The probe IP list is rebuilt from the machine's IPv4 addresses in UpdateProbeStatus.
            cbProbeIP.Items.Clear();
            cbProbeIP.ForeColor = UnknownColor;
            cbProbeIP.Enabled = false;
            btnProbe.Enabled = false;
            btnProbeStart.Enabled = false;

            #endregion

            #region Probe File Server

            //ProbeFile
            lblProbeFile.Text = "Unknown";
            lblProbeFile.ForeColor = UnknownColor;
            lblProbeFilePort.Text = "Unknown";
            lblProbeFilePort.ForeColor = UnknownColor;
            btnProbeFile.Enabled = false;
            btnProbeFileStart.Enabled = false;
            #endregion

            // Both bulk buttons are re-evaluated from the service states on each initData pass.
            btnStartAll.Enabled = false;
            btnStopAll.Enabled = false;
            // toolStripStatusLabel2 later shows the shared MongoDB connection result written by
            // SetDB.
            toolStripStatusLabel2.Text = "Unknown";
            toolStripStatusLabel2.ForeColor = UnknownColor;
            toolStripStatusLabel1.Text = string.Empty;
        }

        /// <summary>
        /// Runs one status pass. With init false, values that come from configuration files are
        /// reloaded only for services whose state changed since the previous pass. This keeps the
        /// user's edits in enabled text boxes between passes. Each section may override the generic
        /// status text with a more specific failure and a detailed tooltip.
        /// </summary>
        private void initData(bool init = false)
        {
            #region ini

            // Defaults for each row. SetServiceStatus overwrites them through ref, and later
            // sections may replace them with failure text in DownColor.
            var IISStatus = "Unknown";
            var IISColor = UnknownColor;
            var MongoStatus = "Unknown";
            var MongoColor = UnknownColor;
            var CoreStatus = "Unknown";
            var CoreColor = UnknownColor;
            var coreProcessStatus = "Unknown";
            var LicenseStatus = "Unknown";
            var LicenseColor = UnknownColor;
            var probeStatus = "Unknown";
            var proeProcessStatus = "Unknown";
            var ProbeProcessColor = UnknownColor;
            var proberFileStatus = "Unknown";
            var proberFileProcessStatus = "Unknown";
            var ProberFileProcessColor = UnknownColor;
            // All connect and fix flags start false on every pass, so a Fix marker disappears as
            // soon as its condition clears.
            bool coreConnect = false;
            bool licenseConnect = false;
            bool probeSessionExist = false;
            bool updateCore = false;
            bool updateMongo = false;
            bool updateLicenseAgent = false;
            bool updateProbe = false;
            bool coreFix = false;
            bool licenseFix = false;
            bool probeFix = false;
            bool probefileFix = false;
            #endregion

            //get services status first
            ServiceState IISServiceState = SetServiceStatus(ServiceManage.Singleton.IISService, btnIISStart, btnIIS, lblIIS, ref IISStatus, ref IISColor);
            // Only the MongoDB, core, license agent and probe states are remembered across passes.
            // IIS and probe file states feed the bulk buttons and labels only.
            ServiceState MongoDBServiceState = SetServiceStatus(ServiceManage.Singleton.MongoDBService, btnMongoStart, btnMongo, lblMongodb, ref MongoStatus, ref MongoColor);
            ServiceState CoreServiceState = SetServiceStatus(ServiceManage.Singleton.CoreService, btnCoreServerStart, btnCoreServer, lblCoreServer, ref CoreStatus, ref CoreColor);
            ServiceState LicenseAgentServiceState = SetServiceStatus(ServiceManage.Singleton.LicenseAgentService, btnLicenseAgentStart, btnLicenseAgent, lblLicenseAgent, ref LicenseStatus, ref LicenseColor);
            ServiceState ProberFileServiceState = SetServiceStatus(ServiceManage.Singleton.ProbeFileService, btnProbeFileStart, btnProbeFile, lblProbeFile, ref proberFileStatus, ref ProberFileProcessColor);
            ServiceState ProbeServiceState = SetServiceStatus(ServiceManage.Singleton.ProbeService, btnProbeStart, btnProbe, lblProbe, ref probeStatus, ref ProbeProcessColor);

            //update detect flag
            if (!init)
            {
                // A flag is set when a state differs from the one stored on the previous pass. For
                // example, core Stopped last pass and Running now gives updateCore true, which
                // reloads the core config and reconnects. On init the flags stay false because
                // every init branch reloads anyway.
                updateMongo = _MongoDBStatus != MongoDBServiceState;
                updateCore = _CoreServerStatus != CoreServiceState;
                updateLicenseAgent = _LicenseAgentStatus != LicenseAgentServiceState;
                updateProbe = _ProbeStatus != ProbeServiceState;
            }
            //update service status
            _MongoDBStatus = MongoDBServiceState;
            _CoreServerStatus = CoreServiceState;
            _LicenseAgentStatus = LicenseAgentServiceState;
            _ProbeStatus = ProbeServiceState;

            //start or stop all buttons
            btnStopAll.Enabled = IISServiceState == ServiceState.Running
                || MongoDBServiceState == ServiceState.Running
                || CoreServiceState == ServiceState.Running
                || LicenseAgentServiceState == ServiceState.Running
                || ProberFileServiceState == ServiceState.Running
                || ProbeServiceState == ServiceState.Running;

            // Both bulk buttons can be enabled at once when some services run and others are
            // stopped. NoService counts as neither state.
            btnStartAll.Enabled = IISServiceState == ServiceState.Stopped
                || MongoDBServiceState == ServiceState.Stopped
                || CoreServiceState == ServiceState.Stopped
                || LicenseAgentServiceState == ServiceState.Stopped
                || ProberFileServiceState == ServiceState.Stopped
                || ProbeServiceState == ServiceState.Stopped;

            #region core
            // With no core service installed, the whole section is skipped and coreFix stays
            // false.
            if (CoreServiceState != ServiceState.NoService)
            {
                if (init || updateCore)
                {
                    // Reloads version, ports and MongoDB IP from config. Between changes the text
                    // boxes keep whatever the user typed while the service was stopped.
                    UpdateCoreStatus();
                }
                coreFix = !"localhost".Equals(tbCoreMongoIP.Text, StringComparison.InvariantCultureIgnoreCase) && tbCoreMongoIP.Text != "127.0.0.1"
                    || tbHttpPort.Text != "80" || tbHttpsPort.Text != "443";

                if (MongoDBServiceState == ServiceState.Running)
                {
                    // A full connect attempt happens on init, on a state change, or when no core
                    // database is cached; otherwise only the cached connection is checked.
                    if (init || updateCore || DBManage.Singleton.coreDB is null)
                    {
                        MongoDatabase db = null;
                        // On a regular pass a stopped core service skips the connect attempt. db
                        // stays null, so the cached core database is cleared and coreConnect is
                        // false.
                        coreConnect = (init || CoreServiceState != ServiceState.Stopped) &&
                                      DBManage.Singleton.GetCoreConnect(DBManage.Singleton.GetCoreMongoIP(), out db);
                        DBManage.Singleton.SetCoreDatabase(db);
                    }
                    else
                        coreConnect = DBManage.Singleton.CheckDatabaseConnect(DBManage.Singleton.coreDB);
                }

                // If MongoDB is not running, coreConnect stays false from its default, so a
                // running core reports a MongoDB connection failure.
                if (CoreServiceState == ServiceState.Running)
                {
                    if (!coreConnect)
                    {
                        // Clearing the cache makes the coreDB null check above force a full
                        // reconnect on the next pass.
                        DBManage.Singleton.SetCoreDatabase(null);
                        CoreStatus = "Failed to connect to MongoDB";
                        CoreColor = DownColor;
                    }
                    else
                    {
                        // Checks the fixed ports 80 and 443, not the values in the port text
                        // boxes. Any process name returned is reported as occupying the port.
                        var serverHttpProcesses = Common.GetProcessNameByPort(new List<string>() { "80" });
                        var serverHttpsProcesses = Common.GetProcessNameByPort(new List<string>() { "443" });
                        if (serverHttpsProcesses.Any() || serverHttpProcesses.Any())
                        {
                            // Builds the port wording; for example, only 443 occupied gives "port
                            // 443".
                            var msg = serverHttpProcesses.Any() && serverHttpsProcesses.Any() ? "port 80 and port 443" :
                                serverHttpProcesses.Any() ? "port 80" : serverHttpsProcesses.Any() ? "port 443" : string.Empty;
                            CoreStatus = $"Failed to listen on {msg}";
                            // coreProcessStatus becomes the label's tooltip through SetStatus,
                            // because CoreColor is DownColor and the status differs from the state
                            // name.
                            coreProcessStatus = $"Failed to listen on {msg} because it is already occupied by \"{string.Join(",", serverHttpProcesses.Union(serverHttpsProcesses).ToArray())}\".\nClick \"Fix\" or \"Recover\"  to terminate the process(es) and solve the problem.";
                            CoreColor = DownColor;
                        }
                        // A port conflict forces the marker on; otherwise the configuration-based
                        // value from above is kept.
                        coreFix = serverHttpProcesses.Any() || serverHttpsProcesses.Any() ? true : coreFix;
                    }
                }
            }
            // Written every pass, so the marker hides again when no service exists or the
            // condition clears.
            lblCoreFix.Visible = coreFix;
            #endregion

            #region Probe
            // The probe version and IP list depend on the core connection, so they are rebuilt
            // when the probe, core or MongoDB state changed.
            if (init || updateProbe || updateCore || updateMongo)
            {
                if (ProbeServiceState != ServiceState.NoService)
                {
                    UpdateProbeStatus(coreConnect);
                }

            }

            if (ProbeServiceState == ServiceState.Running)
            {
                // The local probe session can only be looked up through a live core database.
                if (CoreServiceState == ServiceState.Running && coreConnect)
                {
                    // Points the data-access layer at the core database before ProbeSessionAccess
                    // queries it.
                    DataBaseConfig.SetDataBase(DBManage.Singleton.coreDB);
                    var probeSession = ProbeSessionAccess.GetProbeSessionByPBSN("local");
                    probeSessionExist = probeSession != null;
                    if (probeSessionExist)
                    {
                        // Processes named probesvr are excluded, so the probe's own listeners on
                        // 162 and 514 do not count as conflicts.
                        var trapProcesses = Common.GetProcessNameByPortExceptName("probesvr", new List<string>() { "162" });
                        var syslogProcesses = Common.GetProcessNameByPortExceptName("probesvr", new List<string>() { "514" });
                        // The results are null-checked before use, so a null result counts as "not
                        // occupied".
                        bool trapOccupied = trapProcesses != null && trapProcesses.Any();
                        bool syslogOccupied = syslogProcesses != null && syslogProcesses.Any();
                        // Equivalent to trapOccupied || syslogOccupied.
                        probeFix = trapOccupied ? true : syslogOccupied;
                        var msg = trapOccupied && syslogOccupied ? "port 514 and port 162" :
                            trapOccupied ? "port 162" : syslogOccupied ? "port 514" : string.Empty;
                        if (trapOccupied || syslogOccupied)
                        {
                            probeStatus = $"Failed to listen on {msg}";
                            proeProcessStatus = $"Failed to listen on {msg} because it is already occupied by \"{string.Join(",", trapProcesses.Union(syslogProcesses).ToArray())}\".\nClick \"Fix\" or \"Recover\"  to terminate the process(es) and solve the problem.";
                            ProbeProcessColor = DownColor;
                        }
                        else if (!cbProbeIP.Items.Contains(cbProbeIP.Text))
                        {
                            probeStatus = "Failed to listen on local IP";
                            proeProcessStatus = "The set Probe Server IP is not the local IP address.\nClick \"Stop\" and reconfigure the IP.";
                            ProbeProcessColor = DownColor;
                        }
                    }
                    else
                    {
                        // With no session yet, the probe counts as waiting and is shown in
                        // UpColor, unless something else occupies 80 or 443, which turns it into a
                        // failure.
                        probeStatus = "Waiting to connect to the Core Server";
                        ProbeProcessColor = UpColor;
                        var coreProcesses = Common.GetProcessNameByPort(new List<string>() { "80", "443" });
                        if (coreProcesses.Any())
                        {
                            probeStatus = "Failed to connect to the Core Server";
                            proeProcessStatus = $"Failed to connect to the Core server because the Core server listening port(s) are already occupied by \"{string.Join(",", coreProcesses.ToArray())}\".\nClick \"Fix\" or \"Recover\" to terminate the process(es) and solve the problem.";
                            ProbeProcessColor = DownColor;
                        }
                    }
                }
                else
                {
                    // The probe is running but the core service is not running or its database is
                    // unreachable.
                    probeStatus = "Failed to connect to the Core Server";
                    proeProcessStatus = "Failed to connect to the Core Server";
                    ProbeProcessColor = DownColor;
                }
            }
            lblProbeFix.Visible = probeFix;

            #endregion
            #region LicenseAgent
            if (LicenseAgentServiceState != ServiceState.NoService)
            {
                if (init || updateLicenseAgent)
                {
                    // Reloaded only on init or a state change, so edits typed while the agent is
                    // stopped are not overwritten each second.
                    tbLicenseMongoIP.Text = DBManage.Singleton.GetLicenseAgentMongoIP();
                    tbLicenseMongoIP.ForeColor = UpColor;
                }
                // Unlike the core section, the connect attempt here also requires MongoDB to be
                // running. Otherwise licenseConnect stays false and the cached licenseDB is left
                // as it is.
                if (init || updateLicenseAgent || DBManage.Singleton.licenseDB is null)
                {
                    if (MongoDBServiceState == ServiceState.Running)
                    {
                        MongoDatabase db = null;
                        licenseConnect = (init || LicenseAgentServiceState != ServiceState.Stopped)
                        && DBManage.Singleton.GetLicenseAgentConnect(DBManage.Singleton.GetLicenseAgentMongoIP(), out db);
                        DBManage.Singleton.SetLicenseDatabase(db);
                    }
                }
                else
                    licenseConnect = DBManage.Singleton.CheckDatabaseConnect(DBManage.Singleton.licenseDB);
                if (LicenseAgentServiceState == ServiceState.Running
                    && !licenseConnect)
                {
                    // Clearing the cache makes the licenseDB null check force a full reconnect on
                    // the next pass.
                    DBManage.Singleton.SetLicenseDatabase(null);
                    LicenseStatus = "Failed to connect to MongoDB";
                    LicenseColor = DownColor;
                }
                licenseFix = tbLicenseMongoIP.Text != "127.0.0.1"
                    && !"localhost".Equals(tbLicenseMongoIP.Text, StringComparison.InvariantCultureIgnoreCase);
            }
            lblLicenseFix.Visible = licenseFix;
            #endregion

            #region ProberFile

            if (ProberFileServiceState != ServiceState.NoService)
            {
                if (ProberFileServiceState == ServiceState.Running)
                {
                    List<string> processesNames;
                    // True only when probefilesvr reports port "69" and no other process listens
                    // on 69; processesNames then lists those other processes.
                    var results = UpdateProbeFileStatus(out processesNames);
                    // On success, the label shows the enum name "Running".
                    proberFileStatus = results ? ServiceControllerStatus.Running.ToString() : "Failed to listen on 69";
                    ProberFileProcessColor = results ? UpColor : DownColor;
                    probefileFix = !results;
                    if (!results)
                    {
                        proberFileProcessStatus = $"Failed to listen on 69 because it is already occupied by \"{string.Join(",", processesNames.ToArray())}\".\nClick \"Fix\" or \"Recover\"  to terminate the process(es) and solve the problem.";
                    }
                }
                else
                {
                    // The port label falls back to Unknown whenever the service exists but is not
                    // running.
                    lblProbeFilePort.Text = "Unknown";
                    lblProbeFilePort.ForeColor = UnknownColor;
                }
            }
            lblProbeFileFix.Visible = probefileFix;
            #endregion



            #region MongoDB
            // Rebuilds the shared connection when it is down while MongoDB runs, or when the core
            // or license agent changed state. The core service's MongoDB address is preferred,
            // then the license agent's, then 127.0.0.1.
            if ((!DBManage.Singleton.CheckDatabaseConnect(DBManage.Singleton.db)
                && MongoDBServiceState == ServiceState.Running)
                || updateCore || updateLicenseAgent)
            {
                if (DBManage.Singleton.CheckDatabaseConnect(DBManage.Singleton.coreDB))
                {
                    SetDB(tbCoreMongoIP.Text.Trim());
                }
                else if (DBManage.Singleton.CheckDatabaseConnect(DBManage.Singleton.licenseDB))
                {
                    SetDB(tbLicenseMongoIP.Text.Trim());
                }
                else
                    SetDB("127.0.0.1");
            }
            // Runs every pass. With no shared connection it falls back to reading the mongod
            // process port.
            GetMongoDBStatus(DBManage.Singleton.db);


            #endregion
            //set labels

            #region set label

            SetStatus(lblIIS, IISStatus, IISColor, IISServiceState, IISStatus);
            // For the core, probe and probe file rows, the last argument carries the detailed
            // process message used as the failure tooltip; the others reuse the status text.
            SetStatus(lblMongodb, MongoStatus, MongoColor, MongoDBServiceState, MongoStatus);
            SetStatus(lblCoreServer, CoreStatus, CoreColor, CoreServiceState, coreProcessStatus);
            SetStatus(lblLicenseAgent, LicenseStatus, LicenseColor, LicenseAgentServiceState, LicenseStatus);
            SetStatus(lblProbe, probeStatus, ProbeProcessColor, ProbeServiceState, proeProcessStatus);
            SetStatus(lblProbeFile, proberFileStatus, ProberFileProcessColor, ProberFileServiceState, proberFileProcessStatus);
            #endregion

            //set readonly
            tbCoreMongoIP.Enabled = CoreServiceState == ServiceState.Stopped;
            // Core settings are editable only while the service is stopped.
            // CheckCoreServiceBeforeStart writes the edits to config before starting.
            tbHttpPort.Enabled = CoreServiceState == ServiceState.Stopped;
            tbHttpsPort.Enabled = CoreServiceState == ServiceState.Stopped;

            tbLicenseMongoIP.Enabled = LicenseAgentServiceState == ServiceState.Stopped;

            // The probe IP can be changed only while the probe service is stopped.
            cbProbeIP.Enabled = ProbeServiceState == ServiceState.Stopped;
        }

        /// <summary>
        /// The version label is updated only when the core is reachable and a non-overdue "local"
        /// probe record exists; otherwise it keeps its previous text. The IP list is then rebuilt
        /// from the local IPv4 addresses, and the configured probe IP is marked by color.
        /// </summary>
        private void UpdateProbeStatus(bool coreConnect)
        {
            if (coreConnect)
            {
                DataBaseConfig.SetDataBase(DBManage.Singleton.coreDB);
                var probe = ProbeBaseAccess.GetNotOverdueProbeBySN("local");
                if (probe != null)
                {
                    lblProbeVersion.Text = probe.Version;
                    lblProbeVersion.ForeColor = UpColor;
                }
            }
            cbProbeIP.Items.Clear();
            var ipv4s = MachineInfoHelper.GetV4IP();
            if (ipv4s != null && ipv4s.Any())
                cbProbeIP.Items.AddRange(ipv4s.ToArray());
            var probServerIP = DBManage.Singleton.GetProbeServerIP();
            if (!string.IsNullOrEmpty(probServerIP))
            {
                // A non-local IP is written as free text in DownColor. Because it is not in Items,
                // initData's Contains check reports it as not local.
                if (!ipv4s.Contains(probServerIP))
                {
                    cbProbeIP.Text = probServerIP;
                    cbProbeIP.ForeColor = DownColor;
                }
                else
                {
                    // A local IP is selected from the list and shown in UpColor.
                    cbProbeIP.SelectedItem = probServerIP;
                    cbProbeIP.ForeColor = UpColor;
                }
            }
            else
            {
                // With no configured IP, the selection is cleared and the box is shown as unknown.
                cbProbeIP.SelectedIndex = -1;
                cbProbeIP.ForeColor = UnknownColor;
            }
            // Logs the configured IP and the local addresses for diagnosis.
            Diagnose.Singleton.WriteMsg($"UpdateProbe,ProbeServerIP:{probServerIP},LocalIPS:{(ipv4s != null && ipv4s.Any() ? string.Join(",", ipv4s) : "")}");
        }

        /// <summary>
        /// processNames starts empty and is replaced only when another process holds port 69.
        /// </summary>
        private bool UpdateProbeFileStatus(out List<string> processNames)
        {
            processNames = new List<string>();
            //probe file server port status
            var porberFilePort = Common.GetProcessPortByName("probefilesvr");
            // Compared as a string, so "6969" or an empty value both give false.
            var result = porberFilePort == "69";
            // The label shows whatever port string was found, even an empty one, colored by the
            // result.
            lblProbeFilePort.Text = porberFilePort;
            lblProbeFilePort.ForeColor = result ? UpColor : DownColor;

            //prohibit other process to use 69
            var otherProcess = Common.GetProcessByPortExceptName(
                "probefilesvr", new List<string>() { "69" });
            // Another process on 69 overrides the result, even when probefilesvr itself reports
            // 69.
            if (otherProcess != null && otherProcess.Any())
            {
                result = false;
                processNames = otherProcess.Select(t => t.ProcessName).ToList();

            }
            return result;
        }

        /// <summary>
        /// Shows the core version and the effective config values. Ports that do not parse or lie
        /// outside 1–65535 fall back to the defaults. For example, "70000" for HTTPS shows 443, and
        /// "abc" for HTTP shows 80. initData's coreFix check compares these displayed values
        /// against 80/443.
        /// </summary>
        private void UpdateCoreStatus()
        {
            lblCoreVersion.Text = Common.GetDViewCoreVersion();
            lblCoreVersion.ForeColor = UpColor;

            int httpsPort = 443;
            int httpPort = 80;
            // TryParse sets the out value to 0 on failure, so the default is restored explicitly.
            if (!int.TryParse(DBManage.Singleton.GetCoreHttpsPort(), out httpsPort))
            { httpsPort = 443; }
            if (!int.TryParse(DBManage.Singleton.GetCoreHttpPort(), out httpPort))
            { httpPort = 80; }
            // Range clamp: values below 1 or above 65535 are replaced by the default.
            httpsPort = httpsPort < 1 || httpsPort > 65535 ? 443 : httpsPort;
            httpPort = httpPort < 1 || httpPort > 65535 ? 80 : httpPort;
            tbHttpPort.Text = httpPort.ToString();
            tbHttpPort.ForeColor = UpColor;
            tbHttpsPort.Text = httpsPort.ToString();
            tbHttpsPort.ForeColor = UpColor;
            tbCoreMongoIP.Text = DBManage.Singleton.GetCoreMongoIP();
            tbCoreMongoIP.ForeColor = UpColor;
        }

        /// <summary>
        /// get mongodb info
        /// </summary>
        /// <param name="db"></param>
        private void GetMongoDBStatus(MongoDatabase db)
        {
            // With a connection, reads serverStatus for version and resident memory and shows the
            // constant port. Without one, it reads the port of the mongod process.
            if (db != null)
            {
                try
                {
                    BsonDocument serverStatus = db.RunCommand("serverStatus").Response;
                    if (serverStatus != null)
                    {
                        var version = serverStatus.GetValue("version").ToString();
                        lblMongoVersion.Text = version;
                        lblMongoVersion.ForeColor = UpColor;
                        // The Version constructor throws on a string it cannot parse; the catch
                        // below then handles it like any other failure.
                        Version mongoVersion = new Version(version);
                        // The warning and the upgrade link appear together only when the running
                        // version is below Common.RecommandMinMongoDBVersion.
                        lblMongoVerWarn.Visible = Common.RecommandMinMongoDBVersion > mongoVersion;
                        dbUpgrade.Visible = Common.RecommandMinMongoDBVersion > mongoVersion;

                        // serverStatus reports mem.resident in megabytes, hence the MB suffix.
                        var memory = BsonDocument.Create(serverStatus.GetValue("mem")).GetValue("resident").ToString();
                        lblMongoMemory.Text = $"{memory} MB";
                        lblMongoMemory.ForeColor = UpColor;
                        // The port shown here is the configured constant, not a value read from
                        // the server.
                        lblMongoPort.Text = Constants.PORT_MONGODB;
                        lblMongoPort.ForeColor = UpColor;
                    }

                }
                catch (Exception e)
                {
                    // Any failure drops the shared connection through SetDB(null), which also
                    // updates the status bar, and logs only the message text. The labels keep
                    // their last values.
                    SetDB(null);
                    Diagnose.Singleton.WriteMsg($"GetMongoDBStatus exception:{e.Message},set db null");
                }
            }
            else
            {
                var mongodbPort = Common.GetProcessPortByName("mongod");
                if (!string.IsNullOrEmpty(mongodbPort))
                {
                    lblMongoPort.Text = mongodbPort;
                    // Green only when mongod listens on the expected constant port; a different
                    // port is shown red. The version label is not reset in this branch.
                    lblMongoPort.ForeColor = mongodbPort == Constants.PORT_MONGODB ? UpColor : DownColor;
                }
                lblMongoMemory.Text = "Unknown";
                lblMongoMemory.ForeColor = UnknownColor;
            }
        }

        /// <summary>
        /// Does nothing when the label already shows this text, so fonts and tooltips are not
        /// rebuilt every second. A status is underlined and given the tips tooltip when it is drawn
        /// in DownColor and differs from the plain state name. For example, "Failed to listen on
        /// port 80" is underlined, while "Stopped" for a stopped service is not.
        /// </summary>
        private void SetStatus(Label lbl, string status, Color color, ServiceState state, string tips = "")
        {
            if (lbl != null && lbl.Text != status)
            {
                if (color == DownColor && status != state.ToString())
                {
                    // Each change creates a new Font with the same family and size, so only the
                    // style changes.
                    lbl.Font = new System.Drawing.Font(lbl.Font.FontFamily, lbl.Font.Size,
                        System.Drawing.FontStyle.Underline);
                    lbl.Cursor = System.Windows.Forms.Cursors.Default;
                    toolTip1.SetToolTip(lbl, tips);
                }
                else
                {
                    lbl.Font = new System.Drawing.Font(lbl.Font.FontFamily, lbl.Font.Size,
                       System.Drawing.FontStyle.Regular);
                    lbl.Cursor = System.Windows.Forms.Cursors.Default;
                    toolTip1.SetToolTip(lbl, status);
                }
                lbl.Text = status;
                lbl.ForeColor = color;
            }
        }

        /// <summary>
        /// Collapses the controller status into three states. Stopped and StopPending map to
        /// Stopped: Start is enabled and the row is colored down. Every other status, including
        /// StartPending and Paused, maps to Running: Stop is enabled and the row is colored up. A
        /// null controller gives NoService with both buttons disabled. status receives the enum
        /// name, for example "StopPending".
        /// </summary>
        private ServiceState SetServiceStatus(ServiceController service, Button btnStart, Button btnStop, Label lbl, ref string status, ref Color color)
        {
            if (service != null)
            {
                status = service.Status.ToString();
                if (service.Status == ServiceControllerStatus.Stopped || service.Status == ServiceControllerStatus.StopPending)
                {
                    btnStart.Enabled = true;
                    btnStop.Enabled = false;
                    color = DownColor;
                    return ServiceState.Stopped;
                }
                else
                {
                    btnStart.Enabled = false;
                    btnStop.Enabled = true;
                    color = UpColor;
                    return ServiceState.Running;
                }
            }
            else
            {
                status = "No Service";
                color = UnknownColor;
                btnStart.Enabled = false;
                btnStop.Enabled = false;
            }
            return ServiceState.NoService;

        }

        /// <summary>
        /// Asks DBManage to switch the shared connection to this IP, then reports the outcome in
        /// the status bar.
        /// </summary>
        private void SetDB(string ip)
        {
            DBManage.Singleton.SetDatabase(ip);
            if (DBManage.Singleton.db != null && DBManage.Singleton.CheckDatabaseConnect(DBManage.Singleton.db))
            {
                // The status bar shows the server address from the connection settings (host and
                // port).
                toolStripStatusLabel2.Text = $"Connect to {(DBManage.Singleton.db.Server.Settings.Server).ToString()}";
                toolStripStatusLabel2.ForeColor = UpColor;
            }
            else
            {
                toolStripStatusLabel2.Text = "Failed to connect to MongoDB";
                toolStripStatusLabel2.ForeColor = DownColor;
            }
        }

        private void MonitorServices(bool init = false)
        {
        }

        #endregion

        #endregion

        #region ui event

        /// <summary>
        /// Process.Start with a URL opens it through the shell's default handler.
        /// </summary>
        private void dbUpgrade_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://vendor.example/download.php#download_5");
        }

        /// <summary>
        /// btnMongo is the button SetServiceStatus enables while the service is running. It calls
        /// ControlService without the start flag, whereas the Start handlers pass true.
        /// </summary>
        private void btnMongo_Click(object sender, EventArgs e)
        {
            ControlService(ServiceManage.Singleton.MongoDBService, MonitorType.MongoDB, lblMongodb);
        }

        private void btnCoreServer_Click(object sender, EventArgs e)
        {
            ControlService(ServiceManage.Singleton.CoreService, MonitorType.Core, lblCoreServer);
        }

        private void btnLicenseAgent_Click(object sender, EventArgs e)
        {
            ControlService(ServiceManage.Singleton.LicenseAgentService, MonitorType.LicenseAgent, lblLicenseAgent);
        }

        private void btnProbe_Click(object sender, EventArgs e)
        {
            ControlService(ServiceManage.Singleton.ProbeService, MonitorType.Probe, lblProbe);
        }

        private void btnProbeFile_Click(object sender, EventArgs e)
        {
            ControlService(ServiceManage.Singleton.ProbeFileService, MonitorType.ProbeFile, lblProbeFile);
        }

        private void btnIIS_Click(object sender, EventArgs e)
        {
            // IIS uses MonitorType.None, unlike the other services, which pass their own monitor
            // type.
            ControlService(ServiceManage.Singleton.IISService, MonitorType.None, lblIIS);
        }

        private void btnIISStart_Click(object sender, EventArgs e)
        {

            ControlService(ServiceManage.Singleton.IISService, MonitorType.None, lblIIS, true);
        }

        private void btnMongoStart_Click(object sender, EventArgs e)
        {
            bool update = false;
            // When MongoDB is not running this may end processes through KillProcess. The start
            // proceeds regardless of the result, and update is not used.
            CheckMongoDBBeforStart(out update);
            ControlService(ServiceManage.Singleton.MongoDBService, MonitorType.MongoDB, lblMongodb, true);
        }

        private void btnCoreServerStart_Click(object sender, EventArgs e)
        {
            bool update = false;
            // Starts only when validation passes. When config values were written, one refresh
            // pass runs first.
            if (CheckCoreServiceBeforeStart(out update))
            {
                if (update)
                {
                    initData();
                }
                ControlService(ServiceManage.Singleton.CoreService, MonitorType.Core, lblCoreServer, true);
            }
        }

        private void btnLicenseAgentStart_Click(object sender, EventArgs e)
        {
            bool update = false;
            if (CheckLicenseAgentBeforeStart(out update))
            {
                if (update)
                {
                    initData();
                }
                // Same pattern as the core start: validate, refresh after a config write, then
                // start.
                ControlService(ServiceManage.Singleton.LicenseAgentService, MonitorType.LicenseAgent, lblLicenseAgent, true);
            }
        }

        private void btnProbeStart_Click(object sender, EventArgs e)
        {
            bool update = false;
            // The check's result is ignored, so the probe start is always attempted.
            CheckProbeBeforeStart(out update);
            ControlService(ServiceManage.Singleton.ProbeService, MonitorType.Probe, lblProbe, true);
        }

        private void btnProbeFileStart_Click(object sender, EventArgs e)
        {
            // The probe file server starts with no pre-check.
            ControlService(ServiceManage.Singleton.ProbeFileService, MonitorType.ProbeFile, lblProbeFile, true);
        }

        /// <summary>
        /// Always returns true. update carries KillProcess's result when the service exists and is
        /// not running, and false otherwise.
        /// </summary>
        private bool CheckMongoDBBeforStart(out bool update)
        {
            update = false;
            var service = ServiceManage.Singleton.MongoDBService;
            if (service != null && service.Status != ServiceControllerStatus.Running)
            {
                update = KillProcess(MonitorType.MongoDB);
            }
            return true;
        }

        /// <summary>
        /// Returns false with no start when the service is missing or already running. Checks run
        /// in order: non-empty fields, distinct ports, integer ports, range 1–65535, then an IP
        /// literal or localhost. Each failure shows a message and returns false. Only after all
        /// checks pass are changed values written to config.
        /// </summary>
        private bool CheckCoreServiceBeforeStart(out bool update)
        {
            update = false;
            var service = ServiceManage.Singleton.CoreService;
            if (service is null || service.Status == ServiceControllerStatus.Running)
                return false;
            var ip = tbCoreMongoIP.Text.Trim();
            var httpPort = tbHttpPort.Text.Trim();
            var httpsPort = tbHttpsPort.Text.Trim();
            if (string.IsNullOrEmpty(ip)
                || string.IsNullOrEmpty(httpPort) || string.IsNullOrEmpty(httpsPort))
            {
                MessageBox.Show("The MongoDB IP, HTTP port, and HTTPS port values cannot be empty.", "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return false;
            }

            // Compared on the trimmed strings before any parsing.
            if (httpPort == httpsPort)
            {
                MessageBox.Show("The HTTP and HTTPS port values cannot be the same.", "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return false;
            }

            if (!int.TryParse(httpPort, out int nHttpPort) || !int.TryParse(httpsPort, out int nHttpsPort))
            {
                MessageBox.Show("The HTTP and HTTPS port values must be a positive integer.", "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return false;
            }
            // Rejects, for example, 0 or 70000 for either port.
            if (nHttpPort < 1 || nHttpPort > 65535 || nHttpsPort < 1 || nHttpsPort > 65535)
            {
                MessageBox.Show("Valid HTTP and HTTPS port values are between 1 and 65535.", "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return false;
            }

            // IPAddress.TryParse accepts IPv4 and IPv6 literals; besides those, only "localhost"
            // in any letter case passes.
            if (!IPAddress.TryParse(ip, out IPAddress ipAddress) && ip.ToLower() != "localhost")
            {
                MessageBox.Show("The MongoDB IP address is invalid.\n\nYou can try input \"localhost\".", "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return false;
            }

            bool updateConfig = false;
            // Each setting is written only when it differs from the current config value.
            if (ip != DBManage.Singleton.GetCoreMongoIP())
            {
                updateConfig = DBManage.Singleton.SetCoreMongoIP(ip);
            }

            if (httpPort != DBManage.Singleton.GetCoreHttpPort())
            {
                updateConfig = DBManage.Singleton.SetCoreHttpPort(httpPort);
            }

            if (httpsPort != DBManage.Singleton.GetCoreHttpsPort())
            {
                updateConfig = DBManage.Singleton.SetCoreHttpsPort(httpsPort);
            }

            // update tells the click handler to run a refresh pass before starting the service.
            update = updateConfig;
            return true;
        }

        #endregion
    }

}
