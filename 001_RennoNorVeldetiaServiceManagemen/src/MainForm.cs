/*
 * Holds the control fields and working state of the main window of a Windows Forms tool, as one
 * part of the partial class MainForm, which derives from BaseForm. The control names group into
 * service status rows with start and stop buttons, a backup schedule editor, restore and import
 * panels, log scanning and clearing, and path settings. The non-control fields hold the background
 * workers, a timer, a task, two Process handles, a scheduler task, and the collection and index
 * name lists. The file also declares a Win32 import and the Dispose override, which releases the
 * components container before the base form's cleanup.
 */
#region
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RennoNor.VeldeTia.Common;
using ComboBox=System.Windows.Forms.ComboBox;
#endregion

namespace RennoNor.Veldetia.ServiceManagementTool
{
    public partial class MainForm : BaseForm
    {
        /// <summary>
        /// Container for designer-managed components. Dispose releases it only when disposing is
        /// true and it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Label lblProbeFile;
        private Label lblProbe;
        private Label lblLicenseAgent;
        private Label lblCoreServer;
        private Label label6;
        private Button btnMongo;
        private Label lblMongodb;
        private Button btnProbeFile;
        private Button btnProbe;
        private Button btnLicenseAgent;
        private Button btnCoreServer;
        /// <summary>
        /// Start All and Stop All sit beside the per-row buttons, such as btnMongoStart and
        /// btnCoreServerStart, on the status panel.
        /// </summary>
        private Button btnStartAll;
        private Button btnStopAll;
        private Label label23;
        private Label label22;
        private Label label19;
        private Label label16;
        private Label label13;
        private Label lblProbeFilePort;
        private Label label31;
        private Label lblMongoMemory;
        private Label label29;
        private Label lblMongoPort;
        private Label label27;
        private Label lblMongoVersion;
        private Label label24;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private Button btnIIS;
        private Button btnIISStart;
        private Label label4;
        private Label lblProbeVersion;
        private Label label20;
        private Label label17;
        /// <summary>
        /// The two IP text boxes sit beside the license and core rows, and the two port text boxes
        /// hold the HTTP and HTTPS ports.
        /// </summary>
        private TextBox tbLicenseMongoIP;
        private Label label2;
        private Label label15;
        private TextBox tbCoreMongoIP;
        private Label label12;
        private TextBox tbHttpsPort;
        private TextBox tbHttpPort;
        private Label label11;
        private Label label10;
        private Label lblCoreVersion;
        private Label label9;
        private Label label7;
        private Label lblIIS;
        private Label label5;
        private Label label1;
        private TabPage tabPage2;
        private Button btnProbeFileStart;
        private Button btnProbeStart;
        private Button btnLicenseAgentStart;
        private Button btnCoreServerStart;
        private Button btnMongoStart;
        private Label label14;
        /// <summary>
        /// Six Line fields of the imported Line type. Their drawing behaviour is defined by that
        /// type.
        /// </summary>
        private Line line1;
        private Line line2;
        private Line line3;
        private Line line4;
        private Line line5;
        private Line line6;
        private Label lblUptime;
        /// <summary>
        /// ComboBox here resolves through the file's using alias to System.Windows.Forms.ComboBox,
        /// so a ComboBox type in the imported Common namespace cannot make the name ambiguous.
        /// </summary>
        private ComboBox cbProbeIP;
        private Panel panelServiceLoading;
        private Label lblLoading;
        private Panel panelBackupContent;
        private GroupBox groupBox2;
        private Panel panel5;
        /// <summary>
        /// The end date and time pickers pair with cbEndTime, and the start date and time pickers
        /// pair with them to bound the schedule.
        /// </summary>
        private DateTimePicker endTime;
        private DateTimePicker endDate;
        private CheckBox cbEndTime;
        private DateTimePicker startTime;
        /// <summary>
        /// panelMonthly and panelWeekly hold the options for radioMonthly and radioWeekly. Month
        /// and day come from cbMonth and cbDay, and weekdays and the recurrence interval in weeks
        /// come from the radio buttons and tbRecurWeeks.
        /// </summary>
        private Panel panelMonthly;
        /// <summary>
        /// cbMonth uses the ComboBoxEx type rather than the aliased ComboBox, unlike cbDay and the
        /// other combo boxes.
        /// </summary>
        private ComboBoxEx cbMonth;
        private ComboBox cbDay;
        private Label label28;
        private Label label30;
        private DateTimePicker startDate;
        private Panel panelWeekly;
        private RadioButton radioSunday;
        private RadioButton radioSaturday;
        private RadioButton radioFirday;
        private RadioButton radioThursday;
        private RadioButton radioWednesday;
        private RadioButton radioTuesday;
        private RadioButton radioMonday;
        private TextBox tbRecurWeeks;
        private Label label32;
        private Label label33;
        private Label label34;
        private Panel panel9;
        private RadioButton radioMonthly;
        private RadioButton radioWeekly;
        private GroupBox groupBox1;
        private CheckedListBox checkedListBox1;
        private Panel panel3;
        private Label lblDBState;
        private Panel panelBackUpTop;
        private Panel panelBackUpBottom;
        private Panel panel2;
        /// <summary>
        /// The grid, with Submit, Run, Edit, Stop, Delete and Clear All, belongs to the backup job
        /// area.
        /// </summary>
        private DataGridView dataGridView1;
        private Button btnSubmit;
        private GroupBox groupBox5;
        private Button btnRun;
        private Button btnEdit;
        private TabPage tabPage3;
        private GroupBox groupBox4;
        private RichTextBox richTextBox1;
        private GroupBox groupBox3;
        /// <summary>
        /// The drop and objcheck check boxes, the database name combo and the restore path make up
        /// the restore options. richTextBox1 sits in the neighbouring group box.
        /// </summary>
        private CheckBox cbDrop;
        private CheckBox cbObjcheck;
        private ComboBox cbDBName;
        private Label label18;
        private Button btnRestore;
        private TextBox tbRestorePath;
        private Label label8;
        private Panel panel4;
        private Button btnRestoreAbort;
        private Button btnRestoreExecute;
        private TabPage tabPage4;
        private Label lblChooseDBStatus;
        private GroupBox groupBox7;
        private Button btnScanLogs;
        private Button btnClearLogs;
        private CheckedListBox ckLogList;
        private GroupBox groupBox6;
        private TextBox tbProbePath;
        private TextBox tbLicensePath;
        private TextBox tbCorePath;
        private TextBox tbBackupPath;
        private Label label36;
        private Label label25;
        private Label label35;
        private Label label26;
        /// <summary>
        /// The path text boxes, each with a matching btnPath button, hold the backup folder, the
        /// dump and restore executables, and the probe, license and core paths.
        /// </summary>
        private TextBox tbMongoRestorePath;
        private Label label39;
        private TextBox tbMongodumpPath;
        private Label label38;
        private TabControl tabControl2;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private ImageList imageList1;
        private Button btnPathBackup;
        private Button btnPathMongodump;
        private Button btnPathMongorestore;
        private Button btnPathProbe;
        private Button btnPathLicense;
        private Button btnPathCore;
        private Label lblLogUpdateTime;
        private Label lblRestore;
        private Button btnStop;
        private Button btnDelete;
        private Panel panel6;
        private Label lblTimeTxt;
        /// <summary>
        /// Runs the tab loads; bgw_DoWork marshals the load to the UI thread, and
        /// RunWorkerCompleted hides the loading panel.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgw;
        private Button btnClearAll;
        private SplitContainer splitContainer1;
        private GroupBox groupBox8;
        private CheckedListBox checkedListBox2;
        private Panel panel7;
        private Label lblIMDBStatus;
        private GroupBox groupBox9;
        private RichTextBox richTextBox2;
        private Panel panel8;
        private Label lblIMExcuteTime;
        private Button btnIMAbort;
        private Button btnIMExcute;
        private Panel panel10;
        private Button btnIMFolderChoose;
        private TextBox tbIMFolder;
        private Label label21;
        /// <summary>
        /// A second BackgroundWorker, separate from bgw, so its work does not share a worker with
        /// the tab loads.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgw_backup;
        private SplitContainer splitContainer2;
        private ProgressBar progressBar1;
        private Button btnViewLog;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private Label lblTimeType;
        private Label lblTimes;
        private StatusStrip statusStrip2;
        private Label lblTimeSecond;
        private Label lblTest;
        private SplitContainer splitContainer3;
        /// <summary>
        /// notifyIcon1 and contextMenuStrip1, with Exit, Hide and Show items, are declared together
        /// here.
        /// </summary>
        private NotifyIcon notifyIcon1;
        private ToolTip toolTip1;
        private SplitContainer splitContainer4;
        private Button btnRecover;
        private Label lblProbeFix;
        private Label lblProbeFileFix;
        private Panel panel11;
        private Label lblMongoVerWarn;
        private Label lblCoreFix;
        private Label lblLicenseFix;
        private Button btnTest;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem menuExit;
        private ToolStripMenuItem menuHide;
        private ToolStripMenuItem menuShow;
        private Label dbUpgrade;

        /// <summary>
        /// 啟動系統元件Event Recevier
        /// </summary>
        private System.Threading.Tasks.Task serviceTask;

        /// <summary>
        /// 檢查系統元件狀態
        /// </summary>
        private System.Timers.Timer monitorTimer;

        /// <summary>
        /// A plain bool with no initializer, so it starts as false until code sets it.
        /// </summary>
        private Boolean Restore_Stop_Flag;

        /// <summary>
        /// A Process handle kept in a field, separate from im_process, so it stays reachable after
        /// the call that started it returns.
        /// </summary>
        private Process pro;

        /// <summary>
        /// 備份的collection
        /// </summary>
        private List<string> backup_collections;

        /// <summary>
        /// 備份的index
        /// </summary>
        private List<string> backup_indexs;

        /// <summary>
        /// 備份檔案更新執行檔
        /// </summary>
        private Process im_process;

        /// <summary>
        /// 備份工作排程Task
        /// </summary>
        private Microsoft.Win32.TaskScheduler.Task _task;

        /// <summary>
        /// Restore檔的collection
        /// </summary>
        private List<string> collections;

        /// <summary>
        /// Restore檔的Index
        /// </summary>
        private List<string> indexs;

        /// <summary>
        /// Win32 SetProcessWorkingSetSize from kernel32. The return value is declared as int, so
        /// nonzero means success and zero means failure. Passing -1 for both sizes asks Windows to
        /// trim the process's working set.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
        public static extern int SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);

        /// <summary>
        /// The standard dispose pattern. disposing is true on an explicit Dispose call and false on
        /// finalization, and managed objects are touched only in the true case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check keeps Dispose from throwing when the components container was never
            // assigned.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Called on both paths so BaseForm and the Form chain release their own resources even
            // when disposing is false.
            base.Dispose(disposing);
        }
    }
}
