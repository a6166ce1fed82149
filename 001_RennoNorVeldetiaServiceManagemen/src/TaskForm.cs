/*
 * Load resets the state and hands a copy of args to the background worker. The worker deletes the
 * files one at a time and counts failures. Each result goes back through ProgressChanged to the
 * progress bar and the timestamped log. When the worker completes, it sets the label and either
 * closes the form or leaves it open for the user. The failed count links the worker thread to the
 * UI thread, and the button and the completion handler both read it to choose the dialog result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace RennoNor.Veldetia.ServiceManagementTool
{
    /// <summary>
    /// Deletes the files in args, with a progress bar and a log. It closes by itself when every
    /// file went; a file that could not be deleted is reported in the log and the form stays
    /// open.
    /// </summary>
    public class TaskForm : BaseForm
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblText;
        private ProgressBar progressBar1;
        private RichTextBox rtb;
        private Panel panel1;
        private Button btnClose;
        private BackgroundWorker bgwTask;

        /// <summary>
        /// Reset in Load and incremented only on the worker thread. It is read only after the
        /// worker has finished, in the completion handler or in the button's not-busy branch.
        /// </summary>
        private int failed;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblText = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.rtb = new System.Windows.Forms.RichTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.bgwTask = new System.ComponentModel.BackgroundWorker();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblText.Location = new System.Drawing.Point(0, 0);
            this.lblText.Name = "lblText";
            this.lblText.Padding = new System.Windows.Forms.Padding(12, 0, 12, 0);
            this.lblText.Size = new System.Drawing.Size(462, 31);
            this.lblText.TabIndex = 0;
            this.lblText.Text = "label1";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressBar1.Location = new System.Drawing.Point(0, 31);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(462, 26);
            this.progressBar1.TabIndex = 1;
            // 
            // rtb
            // 
            this.rtb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb.Location = new System.Drawing.Point(0, 57);
            this.rtb.Name = "rtb";
            this.rtb.ReadOnly = true;
            this.rtb.Size = new System.Drawing.Size(462, 139);
            this.rtb.TabIndex = 2;
            this.rtb.Text = "";
            this.rtb.WordWrap = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 196);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(462, 50);
            this.panel1.TabIndex = 3;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(189, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 26);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Cancel";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // bgwTask
            // 
            this.bgwTask.WorkerReportsProgress = true;
            this.bgwTask.WorkerSupportsCancellation = true;
            this.bgwTask.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwTask_DoWork);
            this.bgwTask.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwTask_ProgressChanged);
            this.bgwTask.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwTask_RunWorkerCompleted);
            // 
            // TaskForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(462, 246);
            this.Controls.Add(this.rtb);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TaskForm";
            this.Text = "Task";
            this.Load += new System.EventHandler(this.TaskForm_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        public TaskForm()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterParent;
            args = new List<string>();
        }

        /// <summary>
        /// The form's title.
        /// </summary>
        public string TaskTitle { get; set; }

        /// <summary>
        /// The files to delete.
        /// </summary>
        public List<string> args { get; set; }

        private void TaskForm_Load(object sender, EventArgs e)
        {
            Text = TaskTitle;
            failed = 0;
            rtb.Clear();
            lblText.Text = Constants.MSG_Executing;
            btnClose.Text = Constants.MSG_Cancel;
            progressBar1.Value = 0;
            // The maximum is kept at 1 or more so an empty list still gives a valid bar. For
            // example, 0 files gives Maximum 1 with Value 0; the worker then completes at once and
            // the form closes with OK.
            progressBar1.Maximum = Math.Max(1, args.Count);
            // ToList passes a new list, so later changes to args don't reach the running loop.
            bgwTask.RunWorkerAsync(args.ToList());
        }

        private void bgwTask_DoWork(object sender, DoWorkEventArgs e)
        {
            var files = (List<string>)e.Argument;
            for (int i = 0; i < files.Count; i++)
            {
                // Cancellation is checked only before each file, so a delete already under way
                // still finishes and is logged. Cancelling during file 3 of 5 stops before file 4.
                if (bgwTask.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                string message;
                try
                {
                    File.Delete(files[i]);
                    message = "Deleted " + files[i];
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is NotSupportedException)
                {
                    failed++;
                    message = string.Format("Failed to delete {0}: {1}", files[i], ex.Message);
                }
                // i + 1 is the number of files handled so far, not a percentage, and it matches
                // the Maximum set in Load. For example, after 3 of 5 files the bar shows 3 of 5.
                bgwTask.ReportProgress(i + 1, message);
            }
        }

        private void bgwTask_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Clamping to Maximum keeps a count above it from throwing when it is assigned to
            // Value.
            progressBar1.Value = Math.Min(e.ProgressPercentage, progressBar1.Maximum);
            rtb.AppendText(string.Format("[{0}] {1}\n", DateTime.Now.ToString(Constants.DATETIME_FORMAT), e.UserState));
        }

        private void bgwTask_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btnClose.Text = Constants.MSG_Close;
            btnClose.Enabled = true;
            lblText.Text = e.Cancelled ? Constants.MSG_Cancel_Task : e.Error != null ? e.Error.Message : Constants.MSG_Completed_Task;
            // After a cancel, an error or any failed delete, the form stays open so the log can be
            // read, and the button now reads Close.
            if (!e.Cancelled && e.Error == null && failed == 0)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // While the worker runs, a click only requests cancellation. The button stays disabled
            // until the completion handler re-enables it, so a second click can't close the form
            // early.
            if (bgwTask.IsBusy)
            {
                btnClose.Enabled = false;
                bgwTask.CancelAsync();
            }
            else
            {
                // Abort tells the caller that at least one file was not deleted.
                DialogResult = failed == 0 ? DialogResult.OK : DialogResult.Abort;
                Close();
            }
        }
    }
}
