/*
 * Builds a recovery confirmation dialog from a list of RecoverData and hands the list back once
 * the user has chosen. Init must run before the dialog is shown: it drops entries that have no
 * service, writes the title and the read-only lines, and adds one check box per default setting,
 * with each box paired to its ControlData. After the dialog closes, GetRecoverDatas copies each
 * box's tick back into its ControlData and returns new RecoverData objects built from the filtered
 * list. Calling Init again clears the old boxes and controls first, so nothing from an earlier
 * list remains.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RennoNor.Veldetia.ServiceManagementTool
{
    /// <summary>
    /// Shows what a recovery will do (the services it restarts, the processes it kills, the
    /// settings it puts back to their defaults) and lets the user untick defaults before saying
    /// Yes.
    /// </summary>
    public class ConfirmForm : BaseForm
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblTitle;
        private FlowLayoutPanel panelContent;
        private Panel panelButtons;
        private Button btnYes;
        private Button btnNo;

        /// <summary>
        /// Holds the filtered list set by Init; until Init runs it is empty, so GetRecoverDatas
        /// then returns an empty list.
        /// </summary>
        private List<RecoverData> recovers = new List<RecoverData>();
        /// <summary>
        /// Pairs each check box with the ControlData it edits, so GetRecoverDatas can write the
        /// tick back without searching the panel.
        /// </summary>
        private readonly List<KeyValuePair<CheckBox, ControlData>> boxes = new List<KeyValuePair<CheckBox, ControlData>>();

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
            this.lblTitle = new System.Windows.Forms.Label();
            this.panelContent = new System.Windows.Forms.FlowLayoutPanel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnYes = new System.Windows.Forms.Button();
            this.btnNo = new System.Windows.Forms.Button();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(12, 8, 12, 0);
            this.lblTitle.Size = new System.Drawing.Size(462, 52);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "label1";
            // 
            // panelContent
            // 
            this.panelContent.AutoScroll = true;
            this.panelContent.BackColor = System.Drawing.SystemColors.Window;
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelContent.Location = new System.Drawing.Point(0, 52);
            this.panelContent.Name = "panelContent";
            this.panelContent.Padding = new System.Windows.Forms.Padding(12, 7, 12, 5);
            this.panelContent.Size = new System.Drawing.Size(462, 218);
            this.panelContent.TabIndex = 1;
            this.panelContent.WrapContents = false;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnYes);
            this.panelButtons.Controls.Add(this.btnNo);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 270);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(462, 50);
            this.panelButtons.TabIndex = 2;
            // 
            // btnYes
            // 
            this.btnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnYes.Location = new System.Drawing.Point(134, 12);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(85, 26);
            this.btnYes.TabIndex = 0;
            this.btnYes.Text = "Yes";
            this.btnYes.UseVisualStyleBackColor = true;
            // 
            // btnNo
            // 
            this.btnNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnNo.Location = new System.Drawing.Point(243, 12);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(85, 26);
            this.btnNo.TabIndex = 1;
            this.btnNo.Text = "No";
            this.btnNo.UseVisualStyleBackColor = true;
            // 
            // ConfirmForm
            // 
            this.AcceptButton = this.btnYes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnNo;
            this.ClientSize = new System.Drawing.Size(462, 320);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.panelButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfirmForm";
            this.Text = "Recover";
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        public ConfirmForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the dialog opens centred on its owner.
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Lists the recoveries of the installed services; entries without a service are left
        /// out.
        /// </summary>
        public void Init(List<RecoverData> recovers, string title = "Recover")
        {
            Text = title;
            // A null list, null entries and entries whose sc is null are all dropped; for example,
            // three entries with one null sc leave two, and only those two appear in the title and
            // the restart list.
            this.recovers = (recovers ?? new List<RecoverData>()).Where(r => r != null && r.sc != null).ToList();
            boxes.Clear();
            panelContent.Controls.Clear();
            lblTitle.Text = string.Format(Constants.MSG_FORMAT_FirstTitle, string.Join(", ", this.recovers.Select(r => r.sc.DisplayName)));

            AddText(Constants.MSG_TEXT_RestartTip);
            foreach (RecoverData recover in this.recovers)
            {
                AddText("    " + recover.sc.DisplayName);
            }

            // Entries whose ps is null add nothing, and the kill section is only shown when at
            // least one process remains.
            List<ProcessData> processes = this.recovers.Where(r => r.ps != null).SelectMany(r => r.ps).ToList();
            if (processes.Any())
            {
                AddText(Constants.MSG_TEXT_ReadyToKillProcess);
                foreach (ProcessData process in processes)
                {
                    // The process name fills {0} of the message constant, and the pid and port
                    // fill the {1} and {2} appended here.
                    AddText(string.Format("    " + Constants.MSG_FORMAT_KillProcess + " (pid {1}, port {2})", process.name, process.pid, process.port));
                }
            }

            List<ControlData> datas = this.recovers.Where(r => r.data != null).SelectMany(r => r.data).ToList();
            // The tip is also shown when there are no settings at all; if every setting is
            // disabled, the tip appears and every box is greyed out.
            if (!datas.Exists(d => !d.disabled))
            {
                AddText(Constants.MSG_TEXT_NoCfgTip);
            }
            foreach (ControlData data in datas)
            {
                var box = new CheckBox
                {
                    AutoSize = true,
                    Checked = data.selected,
                    Enabled = !data.disabled,
                    Text = string.Format("Set {0} to {1}", SettingName(data.control), data.value)
                };
                boxes.Add(new KeyValuePair<CheckBox, ControlData>(box, data));
                panelContent.Controls.Add(box);
            }
        }

        /// <summary>
        /// The recoveries with the defaults as the user left them ticked; a missing process or
        /// default list becomes an empty one.
        /// </summary>
        public List<RecoverData> GetRecoverDatas()
        {
            foreach (KeyValuePair<CheckBox, ControlData> box in boxes)
            {
                // ControlData must be a class, since assigning through KeyValuePair.Value would
                // not compile for a struct, so the tick lands in the same objects that the
                // returned data lists hold.
                box.Value.selected = box.Key.Checked;
            }
            return recovers.Select(r => new RecoverData
            {
                sc = r.sc,
                type = r.type,
                ps = r.ps ?? new List<ProcessData>(),
                data = r.data ?? new List<ControlData>()
            }).ToList();
        }

        private void AddText(string text)
        {
            panelContent.Controls.Add(new Label { AutoSize = true, Text = text });
        }

        private static string SettingName(ControlType control)
        {
            switch (control)
            {
                case ControlType.CoreMongoDBIP:
                    return Constants.MSG_CoreServer + " MongoDB IP";
                case ControlType.LicenseMongoDBIP:
                    return Constants.MSG_LicenseAgentServer + " MongoDB IP";
                case ControlType.CoreHttpPort:
                    return Constants.MSG_CoreServer + " HTTP port";
                case ControlType.CoreHttpsPort:
                    return Constants.MSG_CoreServer + " HTTPS port";
                default:
                    // Any control type not listed above is labelled as the probe server IP.
                    return Constants.MSG_ProbeServer + " IP";
            }
        }
    }
}
