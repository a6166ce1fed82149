/*
 * Runs a recovery sequence inside a dialog: it stops the given services, applies default
 * configuration through the SetDefaultValue event, kills processes, and then starts the services
 * again in reverse order. Progress shows in a bar and in a timestamped log. Init fills the three
 * collections and Load checks them. Start sizes the progress bar and launches the
 * BackgroundWorker, whose DoWork runs the phases and checks for cancellation between and within
 * them. A failed step asks the user whether to go on. The Cancel button, form closing and Stop all
 * only request cancellation, and the recorded close reason decides whether the completion message
 * box appears.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;

namespace RennoNor.Veldetia.ServiceManagementTool
{
    /// <summary>
    /// Extend the class <see cref="BaseServiceControlForm"/>.
    /// </summary>
    public class RecoverForm : BaseServiceControlForm
    {
        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private Button btnCancel;
        private Panel panel2;
        private RichTextBox rtb;
        private ProgressBar progressBar1;
        private Label lblText;
        private BackgroundWorker bgwRecover;

        /// <summary>
        /// Maps each service to its MonitorType. The start phase enumerates this map in reverse, so
        /// its order sets the restart order.
        /// </summary>
        private Dictionary<ServiceController, MonitorType> services;
        /// <summary>
        /// Processes killed one by one in the kill phase, after any duplicates are removed in Init.
        /// </summary>
        private List<Process> processList;
        /// <summary>
        /// Configuration entries handed to SetDefaultValue subscribers. Load also uses them to
        /// decide whether there is work.
        /// </summary>
        private List<ControlData> datas;
        /// <summary>
        /// Set in FormClosing and reset to None by Start. RunWorkerCompleted reads it to skip its
        /// message box when the user closed the window.
        /// </summary>
        private CloseReason WindowCloseReson;

        /// <summary>
        /// The clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rtb = new System.Windows.Forms.RichTextBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblText = new System.Windows.Forms.Label();
            this.bgwRecover = new System.ComponentModel.BackgroundWorker();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 196);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(462, 50);
            this.panel1.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(194, 12);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 26);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Window;
            this.panel2.Controls.Add(this.rtb);
            this.panel2.Controls.Add(this.progressBar1);
            this.panel2.Controls.Add(this.lblText);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(12, 7, 12, 5);
            this.panel2.Size = new System.Drawing.Size(462, 196);
            this.panel2.TabIndex = 1;
            // 
            // rtb
            // 
            this.rtb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb.Location = new System.Drawing.Point(12, 64);
            this.rtb.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rtb.Name = "rtb";
            this.rtb.Size = new System.Drawing.Size(438, 127);
            this.rtb.TabIndex = 0;
            this.rtb.Text = "";
            this.rtb.WordWrap = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressBar1.Location = new System.Drawing.Point(12, 38);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(438, 26);
            this.progressBar1.TabIndex = 2;
            // 
            // lblText
            // 
            this.lblText.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblText.Location = new System.Drawing.Point(12, 7);
            this.lblText.Margin = new System.Windows.Forms.Padding(0);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(438, 31);
            this.lblText.TabIndex = 1;
            this.lblText.Text = "label1";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bgwRecover
            // 
            this.bgwRecover.WorkerReportsProgress = true;
            this.bgwRecover.WorkerSupportsCancellation = true;
            this.bgwRecover.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwRecover_DoWork);
            this.bgwRecover.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwRecover_ProgressChanged);
            this.bgwRecover.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwRecover_RunWorkerCompleted);
            // 
            // RecoverForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(462, 246);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RecoverForm";
            this.Text = "Recover";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RecoverForm_FormClosing);
            this.Load += new System.EventHandler(this.RecoverForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Occurs when the default service configuration values are to be applied.
        /// </summary>
        public event SetServiceDefaultValue SetDefaultValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="RecoverForm"/> class.
        /// </summary>
        public RecoverForm()
        {
            InitializeComponent();
            // This is a static, process-wide switch. It keeps the worker thread's direct reads of
            // controls, such as Text and progressBar1.Maximum in DoWork, from raising cross-thread
            // InvalidOperationException.
            Control.CheckForIllegalCrossThreadCalls = false;
            StartPosition = FormStartPosition.CenterParent;

            // These empty defaults let Load and Start run safely when Init is never called or is
            // given null or an empty list, because Init then leaves the fields untouched.
            services = new Dictionary<ServiceController, MonitorType>();
            processList = new List<Process>();
            datas = new List<ControlData>();
        }

        /// <summary>
        /// Initializes the specified recovers.
        /// </summary>
        /// <param name="recovers">The recovers.</param>
        /// <param name="title">The title.</param>
        public void Init(List<RecoverData> recovers, string title = "Recover")
        {
            Text = title;

            //services
            if (recovers?.Any() == true)
            {
                // ToDictionary throws if two entries carry the same ServiceController key.
                services = recovers.ToDictionary(t => t.sc, t => t.type);
                services = services ?? new Dictionary<ServiceController, MonitorType>();

                // This flattens every entry's ps list. Distinct then drops repeated entries under
                // default equality, so each listed process is killed once.
                processList = recovers.SelectMany(t => t.ps).Select(t => t.process).Distinct().ToList();
                processList = processList ?? new List<Process>();

                datas = recovers.SelectMany(t => t.data).ToList();
                datas = datas ?? new List<ControlData>();
            }
        }

        /// <summary>
        /// Stop the <see cref="BackgroundWorker"/>.
        /// </summary>
        public void Stop()
        {
            // This only requests cancellation. DoWork honours it at its next CancellationPending
            // check, so a running service or kill step still finishes.
            if (bgwRecover.IsBusy)
            {
                bgwRecover.CancelAsync();
            }
        }

        #region Form Events

        private void RecoverForm_Load(object sender, EventArgs e)
        {
            // Here && binds tighter than ||. The test passes if any process exists, or if some
            // configuration entry is both selected and not disabled. With no processes and only
            // disabled entries, the form reports no data and closes with DialogResult.Cancel.
            if (processList.Any() || datas.Any() && datas.Exists(t => !t.disabled && t.selected))
            {
                btnCancel.Text = "Cancel";
                btnCancel.Enabled = true;
                lblText.Text = "Ready to recover";
                progressBar1.Value = 0;
                progressBar1.Show();

                Start();
            }
            else
            {
                MessageBox.Show("There is no data to recover.", "Fix message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
            }
        }

        private void RecoverForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The close is not cancelled, so the window can close while the worker keeps running
            // until its next cancellation check.
            WindowCloseReson = e.CloseReason;
            btnCancel.Enabled = false;
            btnCancel.Text = "Wating";

            if (bgwRecover.IsBusy)
            {
                bgwRecover.CancelAsync();
            }
        }
        #endregion

        #region Main Method
        private void Start()
        {
            // Resetting this makes each run show its completion message unless the user closes the
            // window during that run.
            WindowCloseReson = CloseReason.None;

            if ((services?.Any() == true) || (processList?.Any() == true))
            {
                // The bar's scale gives 180 per service, 10 per process and 10 for the
                // configuration step. For example, 2 services, 3 processes and some configuration
                // data give 360 + 30 + 10 = 400.
                int maxValue = 0;
                if (services?.Any() == true)
                {
                    maxValue += services.Count * 10 * 18;
                }
                if (processList?.Any() == true)
                {
                    maxValue += processList.Count * 10;
                }
                if (datas?.Any() == true)
                {
                    maxValue += 10;
                }

                progressBar1.Show();
                progressBar1.Maximum = maxValue;
                // The worker starts only when there are services or processes. Configuration data
                // alone reaches the "No data available" branch instead.
                bgwRecover.RunWorkerAsync();
            }
            else
            {
                MessageBox.Show("No data available", "Message");
            }
        }
        #endregion

        #region Button Events
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The button text acts as the state. It reads "Cancel" while the task runs, "Wating"
            // (disabled) while a cancel is pending, and "Close" after completion, when a click
            // closes the form.
            if (btnCancel.Text == "Cancel")
            {
                btnCancel.Enabled = false;
                btnCancel.Text = "Wating";

                Print("Waiting to cancel task.", true);
                bgwRecover.CancelAsync();
            }
            else
            {
                ControlInvoker.Invoke(this, () =>
                {
                    rtb.Clear();
                });
                Close();
            }
        }
        #endregion

        #region Background Worker Events
        private void bgwRecover_DoWork(object sender, DoWorkEventArgs e)
        {
            // This is the running progress value. ServiceControlProcess receives it and returns it
            // advanced, and each configuration or kill step adds 10.
            int previewItemCount = 0;
            //SERVICE PROCESS
            if (services?.Any() == true)
            {
                Print("Ready to stop services", true);
                Thread.Sleep(500);

                try
                {
                    // A stop failure that is not due to cancellation is logged, and the user then
                    // decides whether to continue. Answering Yes moves on to the configuration
                    // step.
                    previewItemCount = ServiceControlProcess(
                        services,
                        false,
                        bgwRecover,
                        e,
                        new List<Control> { lblText, rtb },
                        "Stop {0} service",
                        previewItemCount);
                }
                catch (Exception ex)
                {
                    if (bgwRecover.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    Print(ex.Message, false);

                    //ASK USER
                    string msg = $"Exception:\n{ex.Message}\n\n{"Do you want to continue execution this task?"}";
                    // The message box is shown from the worker thread and blocks DoWork until the
                    // user answers.
                    if (MessageBox.Show(msg, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
            // Cancellation is rechecked between phases, so a cancel made during the stop phase
            // skips configuration, kills and restarts.
            if (bgwRecover.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            //MONITOR DEFAULT CONFIGUATION
            try
            {
                if (datas?.Any() == true)
                {
                    Print("Configure the default service configuration values.", true);
                    Thread.Sleep(500);

                    // Subscribers are called only while the form is alive and its parent, if any,
                    // has a handle. With no subscriber, Invoke throws NullReferenceException,
                    // which the catch below handles like any other failure.
                    if (!IsDisposed && (Parent == null || Parent.IsHandleCreated))
                    {
                        SetDefaultValue.Invoke(datas);
                    }
                    // The 10 is added even when the invocation above was skipped.
                    bgwRecover.ReportProgress(previewItemCount += 10);
                }
            }
            catch (Exception ex)
            {
                if (bgwRecover.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                Print(ex.Message, false);

                //ASK USER
                string msg = $"Exception:\n{ex.Message}\n\n{"Do you want to continue execution this task?"}";
                if (MessageBox.Show(msg, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }

            //PROCESS
            if (processList?.Any() == true)
            {
                Print("Ready to kill process", true);
                Thread.Sleep(500);

                // A process that fails to be killed is reported. If the user chooses to continue,
                // the remaining processes in the list are still killed.
                foreach (var item in processList)
                {
                    // Checking before each process lets a cancel stop the loop between kills.
                    if (bgwRecover.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    try
                    {
                        Print($"Kill {item.ProcessName} process", true);
                        item.Kill();
                        bgwRecover.ReportProgress(previewItemCount += 10);
                        Thread.Sleep(500);
                    }
                    catch (Exception ex)
                    {
                        if (bgwRecover.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }

                        Print(ex.Message, false);

                        //ASK USER
                        string msg = $"Exception:\n{ex.Message}\n\n{"Do you want to continue execution this task?"}";
                        if (MessageBox.Show(msg, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }

            if (bgwRecover.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            //START SERVICE PROCESS
            if (services?.Any() == true)
            {
                Print("Ready to start services", true);
                Thread.Sleep(500);

                try
                {
                    // Reversing the stop-phase enumeration starts services in the opposite order
                    // from the one in which they were stopped.
                    var newData = services.Reverse().ToDictionary(t => t.Key, t => t.Value);

                    previewItemCount = ServiceControlProcess(
                        newData,
                        true,
                        bgwRecover,
                        e,
                        new List<Control> { lblText, rtb },
                        "Start {0} service",
                        previewItemCount);
                }
                catch (Exception ex)
                {
                    if (bgwRecover.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    Print(ex.Message, false);

                    // Unlike the other phases, a start failure gives no prompt. It ends the
                    // worker, and RunWorkerCompleted receives the exception as e.Error.
                    throw ex;
                }
            }

            // This fills the bar whatever count has built up, so a run that ends normally shows
            // complete.
            bgwRecover.ReportProgress(progressBar1.Maximum);
        }

        private void bgwRecover_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            int value = e.ProgressPercentage;
            // ProgressBar.Value throws outside Minimum..Maximum. Clamping guards against a running
            // count or report larger than the computed maximum.
            if (value > progressBar1.Maximum)
            {
                value = progressBar1.Maximum;
            }

            progressBar1.Value = value;
        }

        private void bgwRecover_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Changing the text to "Close" makes the next click take the closing branch of
            // btnCancel_Click.
            btnCancel.Text = "Close";
            btnCancel.Enabled = true;

            string msg = string.Empty;
            // Cancellation takes precedence over an error, and only a run with neither counts as
            // completed.
            if (e.Cancelled)
            {
                Print($"Task has been cancelled.", true);
                msg = "Task has been cancelled.";
            }
            else if (e.Error != null)
            {
                Print($"Task error", true);
                msg = e.Error.Message;
            }
            else
            {
                Print($"Task has been completed.", true);
                msg = "Task has been completed.";
            }

            // When the user closed the window, the form is already going away, so the popup is
            // skipped.
            if (WindowCloseReson != CloseReason.UserClosing)
            {
                MessageBox.Show(msg, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion

        #region Personal method

        /// <summary>
        /// A null or empty log is ignored. titleView also copies the text to the label, and each
        /// log line is appended with a timestamp while the box scrolls to the end.
        /// </summary>
        private void Print(string log, bool titleView = true)
        {
            ControlInvoker.Invoke(this, () =>
            {
                if (!string.IsNullOrEmpty(log))
                {
                    if (titleView)
                    {
                        lblText.Text = log;
                    }

                    rtb.AppendText($"[{DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")}] {log}\n");
                    rtb.Focus();
                    rtb.Select(rtb.TextLength, 0);
                    rtb.ScrollToCaret();
                }
            });
        }
        #endregion
    }
}
