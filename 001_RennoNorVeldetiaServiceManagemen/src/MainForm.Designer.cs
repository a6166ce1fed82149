namespace RennoNor.Veldetia.ServiceManagementTool
{
    partial class MainForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.statusStrip2 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panelServiceLoading = new System.Windows.Forms.Panel();
            this.lblLoading = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblIIS = new System.Windows.Forms.Label();
            this.btnIISStart = new System.Windows.Forms.Button();
            this.btnIIS = new System.Windows.Forms.Button();
            this.line1 = new RennoNor.VeldeTia.Common.Line();
            this.label6 = new System.Windows.Forms.Label();
            this.lblMongodb = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.lblMongoVersion = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.lblMongoPort = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.lblMongoMemory = new System.Windows.Forms.Label();
            this.lblMongoVerWarn = new System.Windows.Forms.Label();
            this.dbUpgrade = new System.Windows.Forms.Label();
            this.btnMongoStart = new System.Windows.Forms.Button();
            this.btnMongo = new System.Windows.Forms.Button();
            this.line2 = new RennoNor.VeldeTia.Common.Line();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCoreServer = new System.Windows.Forms.Label();
            this.lblCoreFix = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblCoreVersion = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tbCoreMongoIP = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbHttpPort = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbHttpsPort = new System.Windows.Forms.TextBox();
            this.btnCoreServerStart = new System.Windows.Forms.Button();
            this.btnCoreServer = new System.Windows.Forms.Button();
            this.line3 = new RennoNor.VeldeTia.Common.Line();
            this.label15 = new System.Windows.Forms.Label();
            this.lblLicenseAgent = new System.Windows.Forms.Label();
            this.lblLicenseFix = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tbLicenseMongoIP = new System.Windows.Forms.TextBox();
            this.btnLicenseAgentStart = new System.Windows.Forms.Button();
            this.btnLicenseAgent = new System.Windows.Forms.Button();
            this.line4 = new RennoNor.VeldeTia.Common.Line();
            this.label17 = new System.Windows.Forms.Label();
            this.lblProbe = new System.Windows.Forms.Label();
            this.lblProbeFix = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lblProbeVersion = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbProbeIP = new System.Windows.Forms.ComboBox();
            this.btnProbeStart = new System.Windows.Forms.Button();
            this.btnProbe = new System.Windows.Forms.Button();
            this.line5 = new RennoNor.VeldeTia.Common.Line();
            this.label4 = new System.Windows.Forms.Label();
            this.lblProbeFile = new System.Windows.Forms.Label();
            this.lblProbeFileFix = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.lblProbeFilePort = new System.Windows.Forms.Label();
            this.btnProbeFileStart = new System.Windows.Forms.Button();
            this.btnProbeFile = new System.Windows.Forms.Button();
            this.line6 = new RennoNor.VeldeTia.Common.Line();
            this.btnStartAll = new System.Windows.Forms.Button();
            this.btnStopAll = new System.Windows.Forms.Button();
            this.btnRecover = new System.Windows.Forms.Button();
            this.btnTest = new System.Windows.Forms.Button();
            this.lblUptime = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.panelBackUpTop = new System.Windows.Forms.Panel();
            this.panelBackUpBottom = new System.Windows.Forms.Panel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblChooseDBStatus = new System.Windows.Forms.Label();
            this.lblDBState = new System.Windows.Forms.Label();
            this.panelBackupContent = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.radioWeekly = new System.Windows.Forms.RadioButton();
            this.radioMonthly = new System.Windows.Forms.RadioButton();
            this.panelWeekly = new System.Windows.Forms.Panel();
            this.label32 = new System.Windows.Forms.Label();
            this.tbRecurWeeks = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.radioMonday = new System.Windows.Forms.RadioButton();
            this.radioTuesday = new System.Windows.Forms.RadioButton();
            this.radioWednesday = new System.Windows.Forms.RadioButton();
            this.radioThursday = new System.Windows.Forms.RadioButton();
            this.radioFirday = new System.Windows.Forms.RadioButton();
            this.radioSaturday = new System.Windows.Forms.RadioButton();
            this.radioSunday = new System.Windows.Forms.RadioButton();
            this.panelMonthly = new System.Windows.Forms.Panel();
            this.label28 = new System.Windows.Forms.Label();
            this.cbMonth = new RennoNor.VeldeTia.Common.ComboBoxEx();
            this.label30 = new System.Windows.Forms.Label();
            this.cbDay = new System.Windows.Forms.ComboBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label34 = new System.Windows.Forms.Label();
            this.startDate = new System.Windows.Forms.DateTimePicker();
            this.startTime = new System.Windows.Forms.DateTimePicker();
            this.cbEndTime = new System.Windows.Forms.CheckBox();
            this.endDate = new System.Windows.Forms.DateTimePicker();
            this.endTime = new System.Windows.Forms.DateTimePicker();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnRun = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnViewLog = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblTimeTxt = new System.Windows.Forms.Label();
            this.lblTimes = new System.Windows.Forms.Label();
            this.lblTimeType = new System.Windows.Forms.Label();
            this.lblTimeSecond = new System.Windows.Forms.Label();
            this.lblTest = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label21 = new System.Windows.Forms.Label();
            this.tbIMFolder = new System.Windows.Forms.TextBox();
            this.btnIMFolderChoose = new System.Windows.Forms.Button();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.richTextBox2 = new System.Windows.Forms.RichTextBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.checkedListBox2 = new System.Windows.Forms.CheckedListBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblIMDBStatus = new System.Windows.Forms.Label();
            this.btnIMExcute = new System.Windows.Forms.Button();
            this.btnIMAbort = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblIMExcuteTime = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbRestorePath = new System.Windows.Forms.TextBox();
            this.btnRestore = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.cbDBName = new System.Windows.Forms.ComboBox();
            this.cbObjcheck = new System.Windows.Forms.CheckBox();
            this.cbDrop = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.btnRestoreExecute = new System.Windows.Forms.Button();
            this.btnRestoreAbort = new System.Windows.Forms.Button();
            this.lblRestore = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label26 = new System.Windows.Forms.Label();
            this.tbBackupPath = new System.Windows.Forms.TextBox();
            this.btnPathBackup = new System.Windows.Forms.Button();
            this.label35 = new System.Windows.Forms.Label();
            this.tbCorePath = new System.Windows.Forms.TextBox();
            this.btnPathCore = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.tbLicensePath = new System.Windows.Forms.TextBox();
            this.btnPathLicense = new System.Windows.Forms.Button();
            this.label36 = new System.Windows.Forms.Label();
            this.tbProbePath = new System.Windows.Forms.TextBox();
            this.btnPathProbe = new System.Windows.Forms.Button();
            this.label38 = new System.Windows.Forms.Label();
            this.tbMongodumpPath = new System.Windows.Forms.TextBox();
            this.btnPathMongodump = new System.Windows.Forms.Button();
            this.label39 = new System.Windows.Forms.Label();
            this.tbMongoRestorePath = new System.Windows.Forms.TextBox();
            this.btnPathMongorestore = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.ckLogList = new System.Windows.Forms.CheckedListBox();
            this.btnScanLogs = new System.Windows.Forms.Button();
            this.btnClearLogs = new System.Windows.Forms.Button();
            this.btnClearAll = new System.Windows.Forms.Button();
            this.lblLogUpdateTime = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuShow = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHide = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.bgw = new System.ComponentModel.BackgroundWorker();
            this.bgw_backup = new System.ComponentModel.BackgroundWorker();
            this.tabControl1.SuspendLayout();
            this.statusStrip2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panelServiceLoading.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel11.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.panelBackUpTop.SuspendLayout();
            this.panelBackUpBottom.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelBackupContent.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panelWeekly.SuspendLayout();
            this.panelMonthly.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel6.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0,0);
            this.tabControl1.Size = new System.Drawing.Size(920,618);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // statusStrip2
            // 
            this.statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
            this.statusStrip2.Location = new System.Drawing.Point(0,618);
            this.statusStrip2.Size = new System.Drawing.Size(920,22);
            this.statusStrip2.Name = "statusStrip2";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(805,17);
            this.toolStripStatusLabel1.Spring = true;
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(100,17);
            this.toolStripStatusLabel2.Text = "Unknown";
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panelServiceLoading);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Controls.Add(this.panel11);
            this.tabPage1.Location = new System.Drawing.Point(4,26);
            this.tabPage1.Size = new System.Drawing.Size(912,588);
            this.tabPage1.Text = "Service";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(0);
            // 
            // panelServiceLoading
            // 
            this.panelServiceLoading.Controls.Add(this.lblLoading);
            this.panelServiceLoading.BackColor = System.Drawing.SystemColors.Control;
            this.panelServiceLoading.Location = new System.Drawing.Point(0,0);
            this.panelServiceLoading.Size = new System.Drawing.Size(912,588);
            this.panelServiceLoading.Visible = false;
            this.panelServiceLoading.Name = "panelServiceLoading";
            this.panelServiceLoading.Resize += new System.EventHandler(this.panelServiceLoading_Resize);
            // 
            // lblLoading
            // 
            this.lblLoading.AutoSize = true;
            this.lblLoading.Location = new System.Drawing.Point(410,280);
            this.lblLoading.Text = "Loading...";
            this.lblLoading.Name = "lblLoading";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Controls.Add(this.label22);
            this.panel1.Controls.Add(this.label23);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.lblIIS);
            this.panel1.Controls.Add(this.btnIISStart);
            this.panel1.Controls.Add(this.btnIIS);
            this.panel1.Controls.Add(this.line1);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.lblMongodb);
            this.panel1.Controls.Add(this.label24);
            this.panel1.Controls.Add(this.lblMongoVersion);
            this.panel1.Controls.Add(this.label27);
            this.panel1.Controls.Add(this.lblMongoPort);
            this.panel1.Controls.Add(this.label29);
            this.panel1.Controls.Add(this.lblMongoMemory);
            this.panel1.Controls.Add(this.lblMongoVerWarn);
            this.panel1.Controls.Add(this.dbUpgrade);
            this.panel1.Controls.Add(this.btnMongoStart);
            this.panel1.Controls.Add(this.btnMongo);
            this.panel1.Controls.Add(this.line2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblCoreServer);
            this.panel1.Controls.Add(this.lblCoreFix);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.lblCoreVersion);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.tbCoreMongoIP);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.tbHttpPort);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.tbHttpsPort);
            this.panel1.Controls.Add(this.btnCoreServerStart);
            this.panel1.Controls.Add(this.btnCoreServer);
            this.panel1.Controls.Add(this.line3);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.lblLicenseAgent);
            this.panel1.Controls.Add(this.lblLicenseFix);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.tbLicenseMongoIP);
            this.panel1.Controls.Add(this.btnLicenseAgentStart);
            this.panel1.Controls.Add(this.btnLicenseAgent);
            this.panel1.Controls.Add(this.line4);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.lblProbe);
            this.panel1.Controls.Add(this.lblProbeFix);
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.lblProbeVersion);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cbProbeIP);
            this.panel1.Controls.Add(this.btnProbeStart);
            this.panel1.Controls.Add(this.btnProbe);
            this.panel1.Controls.Add(this.line5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.lblProbeFile);
            this.panel1.Controls.Add(this.lblProbeFileFix);
            this.panel1.Controls.Add(this.label31);
            this.panel1.Controls.Add(this.lblProbeFilePort);
            this.panel1.Controls.Add(this.btnProbeFileStart);
            this.panel1.Controls.Add(this.btnProbeFile);
            this.panel1.Controls.Add(this.line6);
            this.panel1.AutoScroll = true;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0,0);
            this.panel1.Size = new System.Drawing.Size(912,536);
            this.panel1.Name = "panel1";
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.btnStartAll);
            this.panel11.Controls.Add(this.btnStopAll);
            this.panel11.Controls.Add(this.btnRecover);
            this.panel11.Controls.Add(this.btnTest);
            this.panel11.Controls.Add(this.lblUptime);
            this.panel11.Controls.Add(this.label14);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel11.Location = new System.Drawing.Point(0,536);
            this.panel11.Size = new System.Drawing.Size(912,52);
            this.panel11.Name = "panel11";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(16,12);
            this.label13.Text = "Service";
            this.label13.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Name = "label13";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(200,12);
            this.label16.Text = "Status";
            this.label16.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.Name = "label16";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(380,12);
            this.label19.Text = "Details";
            this.label19.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.Name = "label19";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(740,12);
            this.label22.Text = "Start";
            this.label22.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label22.Name = "label22";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(830,12);
            this.label23.Text = "Stop";
            this.label23.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label23.Name = "label23";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16,44);
            this.label5.Text = "IIS (W3SVC)";
            this.label5.Name = "label5";
            // 
            // lblIIS
            // 
            this.lblIIS.AutoSize = true;
            this.lblIIS.Location = new System.Drawing.Point(200,44);
            this.lblIIS.Text = "Unknown";
            this.lblIIS.Name = "lblIIS";
            // 
            // btnIISStart
            // 
            this.btnIISStart.Location = new System.Drawing.Point(740,40);
            this.btnIISStart.Size = new System.Drawing.Size(80,27);
            this.btnIISStart.Text = "Start";
            this.btnIISStart.UseVisualStyleBackColor = true;
            this.btnIISStart.Name = "btnIISStart";
            this.btnIISStart.Click += new System.EventHandler(this.btnIISStart_Click);
            // 
            // btnIIS
            // 
            this.btnIIS.Location = new System.Drawing.Point(830,40);
            this.btnIIS.Size = new System.Drawing.Size(80,27);
            this.btnIIS.Text = "Stop";
            this.btnIIS.UseVisualStyleBackColor = true;
            this.btnIIS.Name = "btnIIS";
            this.btnIIS.Click += new System.EventHandler(this.btnIIS_Click);
            // 
            // line1
            // 
            this.line1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.line1.Location = new System.Drawing.Point(16,70);
            this.line1.Size = new System.Drawing.Size(894,9);
            this.line1.Name = "line1";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16,84);
            this.label6.Text = "MongoDB";
            this.label6.Name = "label6";
            this.label6.DoubleClick += new System.EventHandler(this.label6_DoubleClick);
            // 
            // lblMongodb
            // 
            this.lblMongodb.AutoSize = true;
            this.lblMongodb.Location = new System.Drawing.Point(200,84);
            this.lblMongodb.Text = "Unknown";
            this.lblMongodb.Name = "lblMongodb";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(380,84);
            this.label24.Text = "Version:";
            this.label24.Name = "label24";
            // 
            // lblMongoVersion
            // 
            this.lblMongoVersion.AutoSize = true;
            this.lblMongoVersion.Location = new System.Drawing.Point(470,84);
            this.lblMongoVersion.Text = "Unknown";
            this.lblMongoVersion.Name = "lblMongoVersion";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(380,108);
            this.label27.Text = "Port:";
            this.label27.Name = "label27";
            // 
            // lblMongoPort
            // 
            this.lblMongoPort.AutoSize = true;
            this.lblMongoPort.Location = new System.Drawing.Point(470,108);
            this.lblMongoPort.Text = "Unknown";
            this.lblMongoPort.Name = "lblMongoPort";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(560,108);
            this.label29.Text = "Memory:";
            this.label29.Name = "label29";
            // 
            // lblMongoMemory
            // 
            this.lblMongoMemory.AutoSize = true;
            this.lblMongoMemory.Location = new System.Drawing.Point(630,108);
            this.lblMongoMemory.Text = "Unknown";
            this.lblMongoMemory.Name = "lblMongoMemory";
            // 
            // lblMongoVerWarn
            // 
            this.lblMongoVerWarn.AutoSize = true;
            this.lblMongoVerWarn.Location = new System.Drawing.Point(380,132);
            this.lblMongoVerWarn.Text = "The installed MongoDB may incur a risk of data loss.";
            this.lblMongoVerWarn.Name = "lblMongoVerWarn";
            // 
            // dbUpgrade
            // 
            this.dbUpgrade.AutoSize = true;
            this.dbUpgrade.Location = new System.Drawing.Point(200,132);
            this.dbUpgrade.Text = "Upgrade MongoDB";
            this.dbUpgrade.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dbUpgrade.ForeColor = System.Drawing.Color.Blue;
            this.dbUpgrade.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dbUpgrade.Name = "dbUpgrade";
            this.dbUpgrade.Click += new System.EventHandler(this.dbUpgrade_Click);
            // 
            // btnMongoStart
            // 
            this.btnMongoStart.Location = new System.Drawing.Point(740,80);
            this.btnMongoStart.Size = new System.Drawing.Size(80,27);
            this.btnMongoStart.Text = "Start";
            this.btnMongoStart.UseVisualStyleBackColor = true;
            this.btnMongoStart.Name = "btnMongoStart";
            this.btnMongoStart.Click += new System.EventHandler(this.btnMongoStart_Click);
            // 
            // btnMongo
            // 
            this.btnMongo.Location = new System.Drawing.Point(830,80);
            this.btnMongo.Size = new System.Drawing.Size(80,27);
            this.btnMongo.Text = "Stop";
            this.btnMongo.UseVisualStyleBackColor = true;
            this.btnMongo.Name = "btnMongo";
            this.btnMongo.Click += new System.EventHandler(this.btnMongo_Click);
            // 
            // line2
            // 
            this.line2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.line2.Location = new System.Drawing.Point(16,156);
            this.line2.Size = new System.Drawing.Size(894,9);
            this.line2.Name = "line2";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16,170);
            this.label1.Text = "Core Server";
            this.label1.Name = "label1";
            this.label1.DoubleClick += new System.EventHandler(this.label1_DoubleClick);
            // 
            // lblCoreServer
            // 
            this.lblCoreServer.AutoSize = true;
            this.lblCoreServer.Location = new System.Drawing.Point(200,170);
            this.lblCoreServer.Text = "Unknown";
            this.lblCoreServer.Name = "lblCoreServer";
            // 
            // lblCoreFix
            // 
            this.lblCoreFix.AutoSize = true;
            this.lblCoreFix.Location = new System.Drawing.Point(200,194);
            this.lblCoreFix.Text = "Fix";
            this.lblCoreFix.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCoreFix.ForeColor = System.Drawing.Color.Blue;
            this.lblCoreFix.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCoreFix.Name = "lblCoreFix";
            this.lblCoreFix.Click += new System.EventHandler(this.lblCoreFix_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(380,170);
            this.label7.Text = "Version:";
            this.label7.Name = "label7";
            // 
            // lblCoreVersion
            // 
            this.lblCoreVersion.AutoSize = true;
            this.lblCoreVersion.Location = new System.Drawing.Point(470,170);
            this.lblCoreVersion.Text = "Unknown";
            this.lblCoreVersion.Name = "lblCoreVersion";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(380,198);
            this.label9.Text = "MongoDB IP:";
            this.label9.Name = "label9";
            // 
            // tbCoreMongoIP
            // 
            this.tbCoreMongoIP.Location = new System.Drawing.Point(470,195);
            this.tbCoreMongoIP.Size = new System.Drawing.Size(150,23);
            this.tbCoreMongoIP.Name = "tbCoreMongoIP";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(380,228);
            this.label10.Text = "HTTP port:";
            this.label10.Name = "label10";
            // 
            // tbHttpPort
            // 
            this.tbHttpPort.Location = new System.Drawing.Point(470,225);
            this.tbHttpPort.Size = new System.Drawing.Size(60,23);
            this.tbHttpPort.Name = "tbHttpPort";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(560,228);
            this.label11.Text = "HTTPS port:";
            this.label11.Name = "label11";
            // 
            // tbHttpsPort
            // 
            this.tbHttpsPort.Location = new System.Drawing.Point(650,225);
            this.tbHttpsPort.Size = new System.Drawing.Size(60,23);
            this.tbHttpsPort.Name = "tbHttpsPort";
            // 
            // btnCoreServerStart
            // 
            this.btnCoreServerStart.Location = new System.Drawing.Point(740,166);
            this.btnCoreServerStart.Size = new System.Drawing.Size(80,27);
            this.btnCoreServerStart.Text = "Start";
            this.btnCoreServerStart.UseVisualStyleBackColor = true;
            this.btnCoreServerStart.Name = "btnCoreServerStart";
            this.btnCoreServerStart.Click += new System.EventHandler(this.btnCoreServerStart_Click);
            // 
            // btnCoreServer
            // 
            this.btnCoreServer.Location = new System.Drawing.Point(830,166);
            this.btnCoreServer.Size = new System.Drawing.Size(80,27);
            this.btnCoreServer.Text = "Stop";
            this.btnCoreServer.UseVisualStyleBackColor = true;
            this.btnCoreServer.Name = "btnCoreServer";
            this.btnCoreServer.Click += new System.EventHandler(this.btnCoreServer_Click);
            // 
            // line3
            // 
            this.line3.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.line3.Location = new System.Drawing.Point(16,254);
            this.line3.Size = new System.Drawing.Size(894,9);
            this.line3.Name = "line3";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(16,268);
            this.label15.Text = "License Agent Server";
            this.label15.Name = "label15";
            this.label15.DoubleClick += new System.EventHandler(this.label15_DoubleClick);
            // 
            // lblLicenseAgent
            // 
            this.lblLicenseAgent.AutoSize = true;
            this.lblLicenseAgent.Location = new System.Drawing.Point(200,268);
            this.lblLicenseAgent.Text = "Unknown";
            this.lblLicenseAgent.Name = "lblLicenseAgent";
            // 
            // lblLicenseFix
            // 
            this.lblLicenseFix.AutoSize = true;
            this.lblLicenseFix.Location = new System.Drawing.Point(200,292);
            this.lblLicenseFix.Text = "Fix";
            this.lblLicenseFix.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLicenseFix.ForeColor = System.Drawing.Color.Blue;
            this.lblLicenseFix.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLicenseFix.Name = "lblLicenseFix";
            this.lblLicenseFix.Click += new System.EventHandler(this.lblLicenseFix_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(380,268);
            this.label12.Text = "MongoDB IP:";
            this.label12.Name = "label12";
            // 
            // tbLicenseMongoIP
            // 
            this.tbLicenseMongoIP.Location = new System.Drawing.Point(470,265);
            this.tbLicenseMongoIP.Size = new System.Drawing.Size(150,23);
            this.tbLicenseMongoIP.Name = "tbLicenseMongoIP";
            // 
            // btnLicenseAgentStart
            // 
            this.btnLicenseAgentStart.Location = new System.Drawing.Point(740,264);
            this.btnLicenseAgentStart.Size = new System.Drawing.Size(80,27);
            this.btnLicenseAgentStart.Text = "Start";
            this.btnLicenseAgentStart.UseVisualStyleBackColor = true;
            this.btnLicenseAgentStart.Name = "btnLicenseAgentStart";
            this.btnLicenseAgentStart.Click += new System.EventHandler(this.btnLicenseAgentStart_Click);
            // 
            // btnLicenseAgent
            // 
            this.btnLicenseAgent.Location = new System.Drawing.Point(830,264);
            this.btnLicenseAgent.Size = new System.Drawing.Size(80,27);
            this.btnLicenseAgent.Text = "Stop";
            this.btnLicenseAgent.UseVisualStyleBackColor = true;
            this.btnLicenseAgent.Name = "btnLicenseAgent";
            this.btnLicenseAgent.Click += new System.EventHandler(this.btnLicenseAgent_Click);
            // 
            // line4
            // 
            this.line4.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.line4.Location = new System.Drawing.Point(16,312);
            this.line4.Size = new System.Drawing.Size(894,9);
            this.line4.Name = "line4";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(16,326);
            this.label17.Text = "Probe Server";
            this.label17.Name = "label17";
            this.label17.DoubleClick += new System.EventHandler(this.label17_DoubleClick);
            // 
            // lblProbe
            // 
            this.lblProbe.AutoSize = true;
            this.lblProbe.Location = new System.Drawing.Point(200,326);
            this.lblProbe.Text = "Unknown";
            this.lblProbe.Name = "lblProbe";
            // 
            // lblProbeFix
            // 
            this.lblProbeFix.AutoSize = true;
            this.lblProbeFix.Location = new System.Drawing.Point(200,350);
            this.lblProbeFix.Text = "Fix";
            this.lblProbeFix.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblProbeFix.ForeColor = System.Drawing.Color.Blue;
            this.lblProbeFix.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProbeFix.Name = "lblProbeFix";
            this.lblProbeFix.Click += new System.EventHandler(this.lblProbeFix_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(380,326);
            this.label20.Text = "Version:";
            this.label20.Name = "label20";
            // 
            // lblProbeVersion
            // 
            this.lblProbeVersion.AutoSize = true;
            this.lblProbeVersion.Location = new System.Drawing.Point(470,326);
            this.lblProbeVersion.Text = "Unknown";
            this.lblProbeVersion.Name = "lblProbeVersion";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(380,354);
            this.label2.Text = "Server IP:";
            this.label2.Name = "label2";
            // 
            // cbProbeIP
            // 
            this.cbProbeIP.FormattingEnabled = true;
            this.cbProbeIP.Location = new System.Drawing.Point(470,351);
            this.cbProbeIP.Size = new System.Drawing.Size(150,25);
            this.cbProbeIP.Name = "cbProbeIP";
            // 
            // btnProbeStart
            // 
            this.btnProbeStart.Location = new System.Drawing.Point(740,322);
            this.btnProbeStart.Size = new System.Drawing.Size(80,27);
            this.btnProbeStart.Text = "Start";
            this.btnProbeStart.UseVisualStyleBackColor = true;
            this.btnProbeStart.Name = "btnProbeStart";
            this.btnProbeStart.Click += new System.EventHandler(this.btnProbeStart_Click);
            // 
            // btnProbe
            // 
            this.btnProbe.Location = new System.Drawing.Point(830,322);
            this.btnProbe.Size = new System.Drawing.Size(80,27);
            this.btnProbe.Text = "Stop";
            this.btnProbe.UseVisualStyleBackColor = true;
            this.btnProbe.Name = "btnProbe";
            this.btnProbe.Click += new System.EventHandler(this.btnProbe_Click);
            // 
            // line5
            // 
            this.line5.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.line5.Location = new System.Drawing.Point(16,382);
            this.line5.Size = new System.Drawing.Size(894,9);
            this.line5.Name = "line5";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16,396);
            this.label4.Text = "Probe File Server";
            this.label4.Name = "label4";
            this.label4.DoubleClick += new System.EventHandler(this.label4_DoubleClick);
            // 
            // lblProbeFile
            // 
            this.lblProbeFile.AutoSize = true;
            this.lblProbeFile.Location = new System.Drawing.Point(200,396);
            this.lblProbeFile.Text = "Unknown";
            this.lblProbeFile.Name = "lblProbeFile";
            // 
            // lblProbeFileFix
            // 
            this.lblProbeFileFix.AutoSize = true;
            this.lblProbeFileFix.Location = new System.Drawing.Point(200,420);
            this.lblProbeFileFix.Text = "Fix";
            this.lblProbeFileFix.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblProbeFileFix.ForeColor = System.Drawing.Color.Blue;
            this.lblProbeFileFix.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProbeFileFix.Name = "lblProbeFileFix";
            this.lblProbeFileFix.Click += new System.EventHandler(this.lblProbeFileFix_Click);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(380,396);
            this.label31.Text = "Port:";
            this.label31.Name = "label31";
            // 
            // lblProbeFilePort
            // 
            this.lblProbeFilePort.AutoSize = true;
            this.lblProbeFilePort.Location = new System.Drawing.Point(470,396);
            this.lblProbeFilePort.Text = "Unknown";
            this.lblProbeFilePort.Name = "lblProbeFilePort";
            // 
            // btnProbeFileStart
            // 
            this.btnProbeFileStart.Location = new System.Drawing.Point(740,392);
            this.btnProbeFileStart.Size = new System.Drawing.Size(80,27);
            this.btnProbeFileStart.Text = "Start";
            this.btnProbeFileStart.UseVisualStyleBackColor = true;
            this.btnProbeFileStart.Name = "btnProbeFileStart";
            this.btnProbeFileStart.Click += new System.EventHandler(this.btnProbeFileStart_Click);
            // 
            // btnProbeFile
            // 
            this.btnProbeFile.Location = new System.Drawing.Point(830,392);
            this.btnProbeFile.Size = new System.Drawing.Size(80,27);
            this.btnProbeFile.Text = "Stop";
            this.btnProbeFile.UseVisualStyleBackColor = true;
            this.btnProbeFile.Name = "btnProbeFile";
            this.btnProbeFile.Click += new System.EventHandler(this.btnProbeFile_Click);
            // 
            // line6
            // 
            this.line6.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.line6.Location = new System.Drawing.Point(16,440);
            this.line6.Size = new System.Drawing.Size(894,9);
            this.line6.Name = "line6";
            // 
            // btnStartAll
            // 
            this.btnStartAll.Location = new System.Drawing.Point(16,12);
            this.btnStartAll.Size = new System.Drawing.Size(90,27);
            this.btnStartAll.Text = "Start All";
            this.btnStartAll.UseVisualStyleBackColor = true;
            this.btnStartAll.Name = "btnStartAll";
            this.btnStartAll.Click += new System.EventHandler(this.btnStartAll_Click);
            // 
            // btnStopAll
            // 
            this.btnStopAll.Location = new System.Drawing.Point(114,12);
            this.btnStopAll.Size = new System.Drawing.Size(90,27);
            this.btnStopAll.Text = "Stop All";
            this.btnStopAll.UseVisualStyleBackColor = true;
            this.btnStopAll.Name = "btnStopAll";
            this.btnStopAll.Click += new System.EventHandler(this.btnStopAll_Click);
            // 
            // btnRecover
            // 
            this.btnRecover.Location = new System.Drawing.Point(212,12);
            this.btnRecover.Size = new System.Drawing.Size(90,27);
            this.btnRecover.Text = "Recover";
            this.btnRecover.UseVisualStyleBackColor = true;
            this.btnRecover.Name = "btnRecover";
            this.btnRecover.Click += new System.EventHandler(this.btnRecover_Click);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(310,12);
            this.btnTest.Size = new System.Drawing.Size(60,27);
            this.btnTest.Text = "Test";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Name = "btnTest";
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // lblUptime
            // 
            this.lblUptime.AutoSize = true;
            this.lblUptime.Location = new System.Drawing.Point(380,17);
            this.lblUptime.Text = "Update time:";
            this.lblUptime.Name = "lblUptime";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(600,17);
            this.label14.Text = "Double-click a service name to open its folder.";
            this.label14.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label14.Name = "label14";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tabControl2);
            this.tabPage2.Location = new System.Drawing.Point(4,26);
            this.tabPage2.Size = new System.Drawing.Size(912,588);
            this.tabPage2.Text = "Backup";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(0);
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage5);
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(0,0);
            this.tabControl2.Size = new System.Drawing.Size(912,588);
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Name = "tabControl2";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.panelBackUpTop);
            this.tabPage5.Controls.Add(this.panelBackUpBottom);
            this.tabPage5.Location = new System.Drawing.Point(4,26);
            this.tabPage5.Size = new System.Drawing.Size(904,558);
            this.tabPage5.Text = "Scheduled Backup";
            this.tabPage5.UseVisualStyleBackColor = true;
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(0);
            // 
            // panelBackUpTop
            // 
            this.panelBackUpTop.Controls.Add(this.splitContainer2);
            this.panelBackUpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBackUpTop.Location = new System.Drawing.Point(0,0);
            this.panelBackUpTop.Size = new System.Drawing.Size(904,338);
            this.panelBackUpTop.Name = "panelBackUpTop";
            // 
            // panelBackUpBottom
            // 
            this.panelBackUpBottom.Controls.Add(this.groupBox5);
            this.panelBackUpBottom.Controls.Add(this.panel6);
            this.panelBackUpBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBackUpBottom.Location = new System.Drawing.Point(0,338);
            this.panelBackUpBottom.Size = new System.Drawing.Size(904,220);
            this.panelBackUpBottom.Name = "panelBackUpBottom";
            // 
            // splitContainer2
            // 
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.panelBackupContent);
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0,0);
            this.splitContainer2.Size = new System.Drawing.Size(904,338);
            this.splitContainer2.SplitterDistance = 340;
            this.splitContainer2.Name = "splitContainer2";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkedListBox1);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0,0);
            this.groupBox1.Size = new System.Drawing.Size(340,338);
            this.groupBox1.Text = "Data Modules";
            this.groupBox1.Name = "groupBox1";
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new System.Drawing.Point(3,19);
            this.checkedListBox1.Size = new System.Drawing.Size(334,272);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBox1_ItemCheck);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblChooseDBStatus);
            this.panel3.Controls.Add(this.lblDBState);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(3,291);
            this.panel3.Size = new System.Drawing.Size(334,44);
            this.panel3.Name = "panel3";
            // 
            // lblChooseDBStatus
            // 
            this.lblChooseDBStatus.AutoSize = true;
            this.lblChooseDBStatus.Location = new System.Drawing.Point(4,2);
            this.lblChooseDBStatus.Text = "About 0 B";
            this.lblChooseDBStatus.Name = "lblChooseDBStatus";
            // 
            // lblDBState
            // 
            this.lblDBState.AutoSize = true;
            this.lblDBState.Location = new System.Drawing.Point(4,22);
            this.lblDBState.Text = "";
            this.lblDBState.Name = "lblDBState";
            // 
            // panelBackupContent
            // 
            this.panelBackupContent.Controls.Add(this.groupBox2);
            this.panelBackupContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBackupContent.Location = new System.Drawing.Point(0,0);
            this.panelBackupContent.Size = new System.Drawing.Size(560,338);
            this.panelBackupContent.Name = "panelBackupContent";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel9);
            this.groupBox2.Controls.Add(this.panelWeekly);
            this.groupBox2.Controls.Add(this.panelMonthly);
            this.groupBox2.Controls.Add(this.panel5);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0,0);
            this.groupBox2.Size = new System.Drawing.Size(560,338);
            this.groupBox2.Text = "Schedule";
            this.groupBox2.Name = "groupBox2";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.radioWeekly);
            this.panel9.Controls.Add(this.radioMonthly);
            this.panel9.Location = new System.Drawing.Point(10,22);
            this.panel9.Size = new System.Drawing.Size(540,32);
            this.panel9.Name = "panel9";
            // 
            // radioWeekly
            // 
            this.radioWeekly.AutoSize = true;
            this.radioWeekly.Location = new System.Drawing.Point(6,6);
            this.radioWeekly.Text = "Weekly";
            this.radioWeekly.UseVisualStyleBackColor = true;
            this.radioWeekly.Name = "radioWeekly";
            this.radioWeekly.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
            // 
            // radioMonthly
            // 
            this.radioMonthly.AutoSize = true;
            this.radioMonthly.Location = new System.Drawing.Point(100,6);
            this.radioMonthly.Text = "Monthly";
            this.radioMonthly.UseVisualStyleBackColor = true;
            this.radioMonthly.Name = "radioMonthly";
            this.radioMonthly.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
            // 
            // panelWeekly
            // 
            this.panelWeekly.Controls.Add(this.label32);
            this.panelWeekly.Controls.Add(this.tbRecurWeeks);
            this.panelWeekly.Controls.Add(this.label33);
            this.panelWeekly.Controls.Add(this.radioMonday);
            this.panelWeekly.Controls.Add(this.radioTuesday);
            this.panelWeekly.Controls.Add(this.radioWednesday);
            this.panelWeekly.Controls.Add(this.radioThursday);
            this.panelWeekly.Controls.Add(this.radioFirday);
            this.panelWeekly.Controls.Add(this.radioSaturday);
            this.panelWeekly.Controls.Add(this.radioSunday);
            this.panelWeekly.Location = new System.Drawing.Point(10,60);
            this.panelWeekly.Size = new System.Drawing.Size(540,110);
            this.panelWeekly.Name = "panelWeekly";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(6,9);
            this.label32.Text = "Recur every";
            this.label32.Name = "label32";
            // 
            // tbRecurWeeks
            // 
            this.tbRecurWeeks.Location = new System.Drawing.Point(96,6);
            this.tbRecurWeeks.Size = new System.Drawing.Size(40,23);
            this.tbRecurWeeks.Text = "1";
            this.tbRecurWeeks.Name = "tbRecurWeeks";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(142,9);
            this.label33.Text = "week(s) on:";
            this.label33.Name = "label33";
            // 
            // radioMonday
            // 
            this.radioMonday.AutoSize = true;
            this.radioMonday.Location = new System.Drawing.Point(6,42);
            this.radioMonday.Text = "Monday";
            this.radioMonday.UseVisualStyleBackColor = true;
            this.radioMonday.Checked = true;
            this.radioMonday.Name = "radioMonday";
            // 
            // radioTuesday
            // 
            this.radioTuesday.AutoSize = true;
            this.radioTuesday.Location = new System.Drawing.Point(126,42);
            this.radioTuesday.Text = "Tuesday";
            this.radioTuesday.UseVisualStyleBackColor = true;
            this.radioTuesday.Name = "radioTuesday";
            // 
            // radioWednesday
            // 
            this.radioWednesday.AutoSize = true;
            this.radioWednesday.Location = new System.Drawing.Point(246,42);
            this.radioWednesday.Text = "Wednesday";
            this.radioWednesday.UseVisualStyleBackColor = true;
            this.radioWednesday.Name = "radioWednesday";
            // 
            // radioThursday
            // 
            this.radioThursday.AutoSize = true;
            this.radioThursday.Location = new System.Drawing.Point(366,42);
            this.radioThursday.Text = "Thursday";
            this.radioThursday.UseVisualStyleBackColor = true;
            this.radioThursday.Name = "radioThursday";
            // 
            // radioFirday
            // 
            this.radioFirday.AutoSize = true;
            this.radioFirday.Location = new System.Drawing.Point(6,72);
            this.radioFirday.Text = "Friday";
            this.radioFirday.UseVisualStyleBackColor = true;
            this.radioFirday.Name = "radioFirday";
            // 
            // radioSaturday
            // 
            this.radioSaturday.AutoSize = true;
            this.radioSaturday.Location = new System.Drawing.Point(126,72);
            this.radioSaturday.Text = "Saturday";
            this.radioSaturday.UseVisualStyleBackColor = true;
            this.radioSaturday.Name = "radioSaturday";
            // 
            // radioSunday
            // 
            this.radioSunday.AutoSize = true;
            this.radioSunday.Location = new System.Drawing.Point(246,72);
            this.radioSunday.Text = "Sunday";
            this.radioSunday.UseVisualStyleBackColor = true;
            this.radioSunday.Name = "radioSunday";
            // 
            // panelMonthly
            // 
            this.panelMonthly.Controls.Add(this.label28);
            this.panelMonthly.Controls.Add(this.cbMonth);
            this.panelMonthly.Controls.Add(this.label30);
            this.panelMonthly.Controls.Add(this.cbDay);
            this.panelMonthly.Location = new System.Drawing.Point(10,60);
            this.panelMonthly.Size = new System.Drawing.Size(540,110);
            this.panelMonthly.Visible = false;
            this.panelMonthly.Name = "panelMonthly";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(6,9);
            this.label28.Text = "Months:";
            this.label28.Name = "label28";
            // 
            // cbMonth
            // 
            this.cbMonth.Location = new System.Drawing.Point(96,6);
            this.cbMonth.Size = new System.Drawing.Size(300,23);
            this.cbMonth.Name = "cbMonth";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(6,45);
            this.label30.Text = "Days:";
            this.label30.Name = "label30";
            // 
            // cbDay
            // 
            this.cbDay.FormattingEnabled = true;
            this.cbDay.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29",
            "30",
            "31",
            "Last"});
            this.cbDay.Location = new System.Drawing.Point(96,42);
            this.cbDay.Size = new System.Drawing.Size(100,25);
            this.cbDay.Name = "cbDay";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label34);
            this.panel5.Controls.Add(this.startDate);
            this.panel5.Controls.Add(this.startTime);
            this.panel5.Controls.Add(this.cbEndTime);
            this.panel5.Controls.Add(this.endDate);
            this.panel5.Controls.Add(this.endTime);
            this.panel5.Controls.Add(this.btnSubmit);
            this.panel5.Location = new System.Drawing.Point(10,176);
            this.panel5.Size = new System.Drawing.Size(540,150);
            this.panel5.Name = "panel5";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(6,9);
            this.label34.Text = "Start:";
            this.label34.Name = "label34";
            // 
            // startDate
            // 
            this.startDate.CustomFormat = "yyyy/MM/dd";
            this.startDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.startDate.Location = new System.Drawing.Point(96,6);
            this.startDate.Size = new System.Drawing.Size(130,23);
            this.startDate.Name = "startDate";
            // 
            // startTime
            // 
            this.startTime.CustomFormat = "HH:mm:ss";
            this.startTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.startTime.Location = new System.Drawing.Point(236,6);
            this.startTime.ShowUpDown = true;
            this.startTime.Size = new System.Drawing.Size(100,23);
            this.startTime.Name = "startTime";
            // 
            // cbEndTime
            // 
            this.cbEndTime.AutoSize = true;
            this.cbEndTime.Location = new System.Drawing.Point(6,44);
            this.cbEndTime.Text = "End:";
            this.cbEndTime.UseVisualStyleBackColor = true;
            this.cbEndTime.Name = "cbEndTime";
            this.cbEndTime.CheckedChanged += new System.EventHandler(this.cbEndTime_CheckedChanged);
            // 
            // endDate
            // 
            this.endDate.CustomFormat = "yyyy/MM/dd";
            this.endDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.endDate.Location = new System.Drawing.Point(96,42);
            this.endDate.Size = new System.Drawing.Size(130,23);
            this.endDate.Name = "endDate";
            // 
            // endTime
            // 
            this.endTime.CustomFormat = "HH:mm:ss";
            this.endTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.endTime.Location = new System.Drawing.Point(236,42);
            this.endTime.ShowUpDown = true;
            this.endTime.Size = new System.Drawing.Size(100,23);
            this.endTime.Name = "endTime";
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(6,90);
            this.btnSubmit.Size = new System.Drawing.Size(100,27);
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.panel2);
            this.groupBox5.Controls.Add(this.btnEdit);
            this.groupBox5.Controls.Add(this.btnRun);
            this.groupBox5.Controls.Add(this.btnStop);
            this.groupBox5.Controls.Add(this.btnDelete);
            this.groupBox5.Controls.Add(this.btnViewLog);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(0,0);
            this.groupBox5.Size = new System.Drawing.Size(674,220);
            this.groupBox5.Text = "Backup Task";
            this.groupBox5.Name = "groupBox5";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dataGridView1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3,19);
            this.panel2.Size = new System.Drawing.Size(668,150);
            this.panel2.Name = "panel2";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0,0);
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(668,150);
            this.dataGridView1.Name = "dataGridView1";
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(10,178);
            this.btnEdit.Size = new System.Drawing.Size(85,27);
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnRun
            // 
            this.btnRun.Location = new System.Drawing.Point(102,178);
            this.btnRun.Size = new System.Drawing.Size(85,27);
            this.btnRun.Text = "Enable";
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Name = "btnRun";
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(194,178);
            this.btnStop.Size = new System.Drawing.Size(85,27);
            this.btnStop.Text = "Disable";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Name = "btnStop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(286,178);
            this.btnDelete.Size = new System.Drawing.Size(85,27);
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnViewLog
            // 
            this.btnViewLog.Location = new System.Drawing.Point(378,178);
            this.btnViewLog.Size = new System.Drawing.Size(100,27);
            this.btnViewLog.Text = "View Log";
            this.btnViewLog.UseVisualStyleBackColor = true;
            this.btnViewLog.Name = "btnViewLog";
            this.btnViewLog.Click += new System.EventHandler(this.btnViewLog_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.lblTimeTxt);
            this.panel6.Controls.Add(this.lblTimes);
            this.panel6.Controls.Add(this.lblTimeType);
            this.panel6.Controls.Add(this.lblTimeSecond);
            this.panel6.Controls.Add(this.lblTest);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(674,0);
            this.panel6.Size = new System.Drawing.Size(230,220);
            this.panel6.Name = "panel6";
            // 
            // lblTimeTxt
            // 
            this.lblTimeTxt.AutoSize = true;
            this.lblTimeTxt.Location = new System.Drawing.Point(10,16);
            this.lblTimeTxt.Text = "Next backup in";
            this.lblTimeTxt.Name = "lblTimeTxt";
            // 
            // lblTimes
            // 
            this.lblTimes.Location = new System.Drawing.Point(10,36);
            this.lblTimes.Size = new System.Drawing.Size(130,140);
            this.lblTimes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTimes.Name = "lblTimes";
            // 
            // lblTimeType
            // 
            this.lblTimeType.AutoSize = true;
            this.lblTimeType.Location = new System.Drawing.Point(146,98);
            this.lblTimeType.Text = "";
            this.lblTimeType.Name = "lblTimeType";
            // 
            // lblTimeSecond
            // 
            this.lblTimeSecond.AutoSize = true;
            this.lblTimeSecond.Location = new System.Drawing.Point(10,186);
            this.lblTimeSecond.Text = "";
            this.lblTimeSecond.Name = "lblTimeSecond";
            // 
            // lblTest
            // 
            this.lblTest.AutoSize = true;
            this.lblTest.Location = new System.Drawing.Point(10,190);
            this.lblTest.Text = "";
            this.lblTest.Visible = false;
            this.lblTest.Name = "lblTest";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.splitContainer1);
            this.tabPage6.Controls.Add(this.panel10);
            this.tabPage6.Controls.Add(this.panel8);
            this.tabPage6.Location = new System.Drawing.Point(4,26);
            this.tabPage6.Size = new System.Drawing.Size(904,558);
            this.tabPage6.Text = "Immediate Backup";
            this.tabPage6.UseVisualStyleBackColor = true;
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(0);
            // 
            // splitContainer1
            // 
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox9);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox8);
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0,44);
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Size = new System.Drawing.Size(904,462);
            this.splitContainer1.SplitterDistance = 277;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.label21);
            this.panel10.Controls.Add(this.tbIMFolder);
            this.panel10.Controls.Add(this.btnIMFolderChoose);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(0,0);
            this.panel10.Size = new System.Drawing.Size(904,44);
            this.panel10.Name = "panel10";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.btnIMExcute);
            this.panel8.Controls.Add(this.btnIMAbort);
            this.panel8.Controls.Add(this.progressBar1);
            this.panel8.Controls.Add(this.lblIMExcuteTime);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel8.Location = new System.Drawing.Point(0,506);
            this.panel8.Size = new System.Drawing.Size(904,52);
            this.panel8.Name = "panel8";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(10,13);
            this.label21.Text = "Backup folder:";
            this.label21.Name = "label21";
            // 
            // tbIMFolder
            // 
            this.tbIMFolder.Location = new System.Drawing.Point(110,10);
            this.tbIMFolder.Size = new System.Drawing.Size(600,23);
            this.tbIMFolder.Name = "tbIMFolder";
            // 
            // btnIMFolderChoose
            // 
            this.btnIMFolderChoose.Location = new System.Drawing.Point(720,8);
            this.btnIMFolderChoose.Size = new System.Drawing.Size(40,27);
            this.btnIMFolderChoose.Text = "...";
            this.btnIMFolderChoose.UseVisualStyleBackColor = true;
            this.btnIMFolderChoose.Name = "btnIMFolderChoose";
            this.btnIMFolderChoose.Click += new System.EventHandler(this.btnIMFolderChoose_Click);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.richTextBox2);
            this.groupBox9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox9.Location = new System.Drawing.Point(0,0);
            this.groupBox9.Size = new System.Drawing.Size(904,277);
            this.groupBox9.Text = "Log";
            this.groupBox9.Name = "groupBox9";
            // 
            // richTextBox2
            // 
            this.richTextBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox2.Location = new System.Drawing.Point(3,19);
            this.richTextBox2.ReadOnly = true;
            this.richTextBox2.Size = new System.Drawing.Size(898,255);
            this.richTextBox2.Text = "";
            this.richTextBox2.Name = "richTextBox2";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.checkedListBox2);
            this.groupBox8.Controls.Add(this.panel7);
            this.groupBox8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox8.Location = new System.Drawing.Point(0,0);
            this.groupBox8.Size = new System.Drawing.Size(904,181);
            this.groupBox8.Text = "Data Modules";
            this.groupBox8.Name = "groupBox8";
            // 
            // checkedListBox2
            // 
            this.checkedListBox2.CheckOnClick = true;
            this.checkedListBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBox2.FormattingEnabled = true;
            this.checkedListBox2.Location = new System.Drawing.Point(3,19);
            this.checkedListBox2.Size = new System.Drawing.Size(898,135);
            this.checkedListBox2.Name = "checkedListBox2";
            this.checkedListBox2.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBox2_ItemCheck);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.lblIMDBStatus);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(3,154);
            this.panel7.Size = new System.Drawing.Size(898,24);
            this.panel7.Name = "panel7";
            // 
            // lblIMDBStatus
            // 
            this.lblIMDBStatus.AutoSize = true;
            this.lblIMDBStatus.Location = new System.Drawing.Point(4,3);
            this.lblIMDBStatus.Text = "";
            this.lblIMDBStatus.Name = "lblIMDBStatus";
            // 
            // btnIMExcute
            // 
            this.btnIMExcute.Location = new System.Drawing.Point(10,12);
            this.btnIMExcute.Size = new System.Drawing.Size(85,27);
            this.btnIMExcute.Text = "Execute";
            this.btnIMExcute.UseVisualStyleBackColor = true;
            this.btnIMExcute.Name = "btnIMExcute";
            this.btnIMExcute.Click += new System.EventHandler(this.btnIMExcute_Click);
            // 
            // btnIMAbort
            // 
            this.btnIMAbort.Location = new System.Drawing.Point(102,12);
            this.btnIMAbort.Size = new System.Drawing.Size(85,27);
            this.btnIMAbort.Text = "Abort";
            this.btnIMAbort.UseVisualStyleBackColor = true;
            this.btnIMAbort.Name = "btnIMAbort";
            this.btnIMAbort.Click += new System.EventHandler(this.btnIMAbort_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(200,14);
            this.progressBar1.Size = new System.Drawing.Size(300,23);
            this.progressBar1.Name = "progressBar1";
            // 
            // lblIMExcuteTime
            // 
            this.lblIMExcuteTime.AutoSize = true;
            this.lblIMExcuteTime.Location = new System.Drawing.Point(510,17);
            this.lblIMExcuteTime.Text = "";
            this.lblIMExcuteTime.Name = "lblIMExcuteTime";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.splitContainer3);
            this.tabPage3.Controls.Add(this.panel4);
            this.tabPage3.Location = new System.Drawing.Point(4,26);
            this.tabPage3.Size = new System.Drawing.Size(912,588);
            this.tabPage3.Text = "Restore";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(0);
            // 
            // splitContainer3
            // 
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.groupBox3);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.groupBox4);
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0,0);
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer3.Size = new System.Drawing.Size(912,536);
            this.splitContainer3.SplitterDistance = 150;
            this.splitContainer3.Name = "splitContainer3";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnRestoreExecute);
            this.panel4.Controls.Add(this.btnRestoreAbort);
            this.panel4.Controls.Add(this.lblRestore);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0,536);
            this.panel4.Size = new System.Drawing.Size(912,52);
            this.panel4.Name = "panel4";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.tbRestorePath);
            this.groupBox3.Controls.Add(this.btnRestore);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.cbDBName);
            this.groupBox3.Controls.Add(this.cbObjcheck);
            this.groupBox3.Controls.Add(this.cbDrop);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0,0);
            this.groupBox3.Size = new System.Drawing.Size(912,150);
            this.groupBox3.Text = "Restore";
            this.groupBox3.Name = "groupBox3";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10,29);
            this.label8.Text = "Dump folder:";
            this.label8.Name = "label8";
            // 
            // tbRestorePath
            // 
            this.tbRestorePath.Location = new System.Drawing.Point(110,26);
            this.tbRestorePath.Size = new System.Drawing.Size(600,23);
            this.tbRestorePath.Name = "tbRestorePath";
            // 
            // btnRestore
            // 
            this.btnRestore.Location = new System.Drawing.Point(720,24);
            this.btnRestore.Size = new System.Drawing.Size(40,27);
            this.btnRestore.Text = "...";
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(10,64);
            this.label18.Text = "Database:";
            this.label18.Name = "label18";
            // 
            // cbDBName
            // 
            this.cbDBName.Enabled = false;
            this.cbDBName.FormattingEnabled = true;
            this.cbDBName.Items.AddRange(new object[] {
            "VeldeTia"});
            this.cbDBName.Location = new System.Drawing.Point(110,61);
            this.cbDBName.Size = new System.Drawing.Size(150,25);
            this.cbDBName.Text = "VeldeTia";
            this.cbDBName.Name = "cbDBName";
            // 
            // cbObjcheck
            // 
            this.cbObjcheck.AutoSize = true;
            this.cbObjcheck.Location = new System.Drawing.Point(110,100);
            this.cbObjcheck.Text = "Check each document (--objcheck)";
            this.cbObjcheck.UseVisualStyleBackColor = true;
            this.cbObjcheck.Name = "cbObjcheck";
            // 
            // cbDrop
            // 
            this.cbDrop.AutoSize = true;
            this.cbDrop.Location = new System.Drawing.Point(400,100);
            this.cbDrop.Text = "Drop each collection first (--drop)";
            this.cbDrop.UseVisualStyleBackColor = true;
            this.cbDrop.Name = "cbDrop";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.richTextBox1);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(0,0);
            this.groupBox4.Size = new System.Drawing.Size(912,382);
            this.groupBox4.Text = "Log";
            this.groupBox4.Name = "groupBox4";
            // 
            // richTextBox1
            // 
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.Location = new System.Drawing.Point(3,19);
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(906,360);
            this.richTextBox1.Text = "";
            this.richTextBox1.Name = "richTextBox1";
            // 
            // btnRestoreExecute
            // 
            this.btnRestoreExecute.Location = new System.Drawing.Point(10,12);
            this.btnRestoreExecute.Size = new System.Drawing.Size(85,27);
            this.btnRestoreExecute.Text = "Execute";
            this.btnRestoreExecute.UseVisualStyleBackColor = true;
            this.btnRestoreExecute.Name = "btnRestoreExecute";
            this.btnRestoreExecute.Click += new System.EventHandler(this.btnRestoreExecute_Click);
            // 
            // btnRestoreAbort
            // 
            this.btnRestoreAbort.Location = new System.Drawing.Point(102,12);
            this.btnRestoreAbort.Size = new System.Drawing.Size(85,27);
            this.btnRestoreAbort.Text = "Abort";
            this.btnRestoreAbort.UseVisualStyleBackColor = true;
            this.btnRestoreAbort.Name = "btnRestoreAbort";
            this.btnRestoreAbort.Click += new System.EventHandler(this.btnRestoreAbort_Click);
            // 
            // lblRestore
            // 
            this.lblRestore.AutoSize = true;
            this.lblRestore.Location = new System.Drawing.Point(200,17);
            this.lblRestore.Text = "";
            this.lblRestore.Name = "lblRestore";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.splitContainer4);
            this.tabPage4.Location = new System.Drawing.Point(4,26);
            this.tabPage4.Size = new System.Drawing.Size(912,588);
            this.tabPage4.Text = "Settings";
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(0);
            // 
            // splitContainer4
            // 
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.groupBox6);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.groupBox7);
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0,0);
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer4.Size = new System.Drawing.Size(912,588);
            this.splitContainer4.SplitterDistance = 240;
            this.splitContainer4.Name = "splitContainer4";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label26);
            this.groupBox6.Controls.Add(this.tbBackupPath);
            this.groupBox6.Controls.Add(this.btnPathBackup);
            this.groupBox6.Controls.Add(this.label35);
            this.groupBox6.Controls.Add(this.tbCorePath);
            this.groupBox6.Controls.Add(this.btnPathCore);
            this.groupBox6.Controls.Add(this.label25);
            this.groupBox6.Controls.Add(this.tbLicensePath);
            this.groupBox6.Controls.Add(this.btnPathLicense);
            this.groupBox6.Controls.Add(this.label36);
            this.groupBox6.Controls.Add(this.tbProbePath);
            this.groupBox6.Controls.Add(this.btnPathProbe);
            this.groupBox6.Controls.Add(this.label38);
            this.groupBox6.Controls.Add(this.tbMongodumpPath);
            this.groupBox6.Controls.Add(this.btnPathMongodump);
            this.groupBox6.Controls.Add(this.label39);
            this.groupBox6.Controls.Add(this.tbMongoRestorePath);
            this.groupBox6.Controls.Add(this.btnPathMongorestore);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox6.Location = new System.Drawing.Point(0,0);
            this.groupBox6.Size = new System.Drawing.Size(912,240);
            this.groupBox6.Text = "Paths";
            this.groupBox6.Name = "groupBox6";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(10,31);
            this.label26.Text = "Database backup path:";
            this.label26.Name = "label26";
            // 
            // tbBackupPath
            // 
            this.tbBackupPath.Location = new System.Drawing.Point(170,28);
            this.tbBackupPath.Size = new System.Drawing.Size(620,23);
            this.tbBackupPath.ReadOnly = true;
            this.tbBackupPath.Name = "tbBackupPath";
            // 
            // btnPathBackup
            // 
            this.btnPathBackup.Location = new System.Drawing.Point(800,26);
            this.btnPathBackup.Size = new System.Drawing.Size(40,27);
            this.btnPathBackup.Text = "...";
            this.btnPathBackup.UseVisualStyleBackColor = true;
            this.btnPathBackup.Name = "btnPathBackup";
            this.btnPathBackup.Click += new System.EventHandler(this.btnPathBackup_Click);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(10,65);
            this.label35.Text = "Core Server path:";
            this.label35.Name = "label35";
            // 
            // tbCorePath
            // 
            this.tbCorePath.Location = new System.Drawing.Point(170,62);
            this.tbCorePath.Size = new System.Drawing.Size(620,23);
            this.tbCorePath.ReadOnly = true;
            this.tbCorePath.Name = "tbCorePath";
            // 
            // btnPathCore
            // 
            this.btnPathCore.Location = new System.Drawing.Point(800,60);
            this.btnPathCore.Size = new System.Drawing.Size(40,27);
            this.btnPathCore.Text = "...";
            this.btnPathCore.UseVisualStyleBackColor = true;
            this.btnPathCore.Name = "btnPathCore";
            this.btnPathCore.Click += new System.EventHandler(this.btnPathCore_Click);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(10,99);
            this.label25.Text = "License Agent path:";
            this.label25.Name = "label25";
            // 
            // tbLicensePath
            // 
            this.tbLicensePath.Location = new System.Drawing.Point(170,96);
            this.tbLicensePath.Size = new System.Drawing.Size(620,23);
            this.tbLicensePath.ReadOnly = true;
            this.tbLicensePath.Name = "tbLicensePath";
            // 
            // btnPathLicense
            // 
            this.btnPathLicense.Location = new System.Drawing.Point(800,94);
            this.btnPathLicense.Size = new System.Drawing.Size(40,27);
            this.btnPathLicense.Text = "...";
            this.btnPathLicense.UseVisualStyleBackColor = true;
            this.btnPathLicense.Name = "btnPathLicense";
            this.btnPathLicense.Click += new System.EventHandler(this.btnPathLicense_Click);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(10,133);
            this.label36.Text = "Probe Server path:";
            this.label36.Name = "label36";
            // 
            // tbProbePath
            // 
            this.tbProbePath.Location = new System.Drawing.Point(170,130);
            this.tbProbePath.Size = new System.Drawing.Size(620,23);
            this.tbProbePath.ReadOnly = true;
            this.tbProbePath.Name = "tbProbePath";
            // 
            // btnPathProbe
            // 
            this.btnPathProbe.Location = new System.Drawing.Point(800,128);
            this.btnPathProbe.Size = new System.Drawing.Size(40,27);
            this.btnPathProbe.Text = "...";
            this.btnPathProbe.UseVisualStyleBackColor = true;
            this.btnPathProbe.Name = "btnPathProbe";
            this.btnPathProbe.Click += new System.EventHandler(this.btnPathProbe_Click);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(10,167);
            this.label38.Text = "mongodump path:";
            this.label38.Name = "label38";
            // 
            // tbMongodumpPath
            // 
            this.tbMongodumpPath.Location = new System.Drawing.Point(170,164);
            this.tbMongodumpPath.Size = new System.Drawing.Size(620,23);
            this.tbMongodumpPath.ReadOnly = true;
            this.tbMongodumpPath.Name = "tbMongodumpPath";
            // 
            // btnPathMongodump
            // 
            this.btnPathMongodump.Location = new System.Drawing.Point(800,162);
            this.btnPathMongodump.Size = new System.Drawing.Size(40,27);
            this.btnPathMongodump.Text = "...";
            this.btnPathMongodump.UseVisualStyleBackColor = true;
            this.btnPathMongodump.Name = "btnPathMongodump";
            this.btnPathMongodump.Click += new System.EventHandler(this.btnPathMongodump_Click);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(10,201);
            this.label39.Text = "mongorestore path:";
            this.label39.Name = "label39";
            // 
            // tbMongoRestorePath
            // 
            this.tbMongoRestorePath.Location = new System.Drawing.Point(170,198);
            this.tbMongoRestorePath.Size = new System.Drawing.Size(620,23);
            this.tbMongoRestorePath.ReadOnly = true;
            this.tbMongoRestorePath.Name = "tbMongoRestorePath";
            // 
            // btnPathMongorestore
            // 
            this.btnPathMongorestore.Location = new System.Drawing.Point(800,196);
            this.btnPathMongorestore.Size = new System.Drawing.Size(40,27);
            this.btnPathMongorestore.Text = "...";
            this.btnPathMongorestore.UseVisualStyleBackColor = true;
            this.btnPathMongorestore.Name = "btnPathMongorestore";
            this.btnPathMongorestore.Click += new System.EventHandler(this.btnPathMongorestore_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.ckLogList);
            this.groupBox7.Controls.Add(this.btnScanLogs);
            this.groupBox7.Controls.Add(this.btnClearLogs);
            this.groupBox7.Controls.Add(this.btnClearAll);
            this.groupBox7.Controls.Add(this.lblLogUpdateTime);
            this.groupBox7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox7.Location = new System.Drawing.Point(0,0);
            this.groupBox7.Size = new System.Drawing.Size(912,344);
            this.groupBox7.Text = "Log Files";
            this.groupBox7.Name = "groupBox7";
            // 
            // ckLogList
            // 
            this.ckLogList.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.ckLogList.CheckOnClick = true;
            this.ckLogList.FormattingEnabled = true;
            this.ckLogList.HorizontalScrollbar = true;
            this.ckLogList.Location = new System.Drawing.Point(10,24);
            this.ckLogList.Size = new System.Drawing.Size(892,256);
            this.ckLogList.Name = "ckLogList";
            this.ckLogList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ckLogList_ItemCheck);
            // 
            // btnScanLogs
            // 
            this.btnScanLogs.Location = new System.Drawing.Point(10,300);
            this.btnScanLogs.Size = new System.Drawing.Size(85,27);
            this.btnScanLogs.Text = "Scan";
            this.btnScanLogs.UseVisualStyleBackColor = true;
            this.btnScanLogs.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnScanLogs.Name = "btnScanLogs";
            this.btnScanLogs.Click += new System.EventHandler(this.btnScanLogs_Click);
            // 
            // btnClearLogs
            // 
            this.btnClearLogs.Location = new System.Drawing.Point(102,300);
            this.btnClearLogs.Size = new System.Drawing.Size(85,27);
            this.btnClearLogs.Text = "Delete";
            this.btnClearLogs.UseVisualStyleBackColor = true;
            this.btnClearLogs.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnClearLogs.Name = "btnClearLogs";
            this.btnClearLogs.Click += new System.EventHandler(this.btnClearLogs_Click);
            // 
            // btnClearAll
            // 
            this.btnClearAll.Location = new System.Drawing.Point(194,300);
            this.btnClearAll.Size = new System.Drawing.Size(90,27);
            this.btnClearAll.Text = "Delete All";
            this.btnClearAll.UseVisualStyleBackColor = true;
            this.btnClearAll.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
            // 
            // lblLogUpdateTime
            // 
            this.lblLogUpdateTime.AutoSize = true;
            this.lblLogUpdateTime.Location = new System.Drawing.Point(300,305);
            this.lblLogUpdateTime.Text = "";
            this.lblLogUpdateTime.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.lblLogUpdateTime.Name = "lblLogUpdateTime";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuShow,
            this.menuHide,
            this.menuExit});
            this.contextMenuStrip1.Size = new System.Drawing.Size(108,70);
            // 
            // menuShow
            // 
            this.menuShow.Size = new System.Drawing.Size(107,22);
            this.menuShow.Text = "Show";
            this.menuShow.Name = "menuShow";
            this.menuShow.Click += new System.EventHandler(this.menuShow_Click);
            // 
            // menuHide
            // 
            this.menuHide.Size = new System.Drawing.Size(107,22);
            this.menuHide.Text = "Hide";
            this.menuHide.Name = "menuHide";
            this.menuHide.Click += new System.EventHandler(this.menuHide_Click);
            // 
            // menuExit
            // 
            this.menuExit.Size = new System.Drawing.Size(107,22);
            this.menuExit.Text = "Exit";
            this.menuExit.Name = "menuExit";
            this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Text = "Service Management Tool";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            this.notifyIcon1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseMove);
            // 
            // toolTip1
            // 
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16,16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // bgw
            // 
            this.bgw.WorkerReportsProgress = true;
            this.bgw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgw_DoWork);
            this.bgw.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgw_ProgressChanged);
            this.bgw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgw_RunWorkerCompleted);
            // 
            // bgw_backup
            // 
            this.bgw_backup.WorkerReportsProgress = true;
            this.bgw_backup.WorkerSupportsCancellation = true;
            this.bgw_backup.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgw_backup_DoWork);
            this.bgw_backup.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgw_backup_ProgressChanged);
            this.bgw_backup.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgw_backup_RunWorkerCompleted);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(920, 640);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip2);
            this.MinimumSize = new System.Drawing.Size(936, 679);
            this.Name = "MainForm";
            this.Text = "Service Management Tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panelMonthly.ResumeLayout(false);
            this.panelMonthly.PerformLayout();
            this.panelWeekly.ResumeLayout(false);
            this.panelWeekly.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.panelBackupContent.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.panelBackUpBottom.ResumeLayout(false);
            this.panelBackUpTop.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelServiceLoading.ResumeLayout(false);
            this.panelServiceLoading.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.statusStrip2.ResumeLayout(false);
            this.statusStrip2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
