/*
 * Lets a host page read and set a backup file-naming setup: an output format from a drop-down, a
 * prefix-or-suffix choice, and a file name. Page_Load hooks one client-side SettingDescription
 * call onto the drop-down's change event and onto both radio clicks. That call receives the
 * '#'-prefixed client IDs of the drop-down, the suffix radio and the description label.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class BackupTaskControl : UserControl
    {
        #region -------------------properties-------------------
        public string FileName
        {
            // Trimmed on read but not on write, so a value set with surrounding spaces reads back
            // shorter.
            get { return this.txtFileName.Text.Trim(); }
            set { this.txtFileName.Text = value; }
        }

        public string Format
        {
            get { return this.ddlFormat.SelectedValue; }
            // Assigning Text selects the list item whose value matches, the counterpart of reading
            // SelectedValue.
            set { this.ddlFormat.Text = value; }
        }

        public bool IsPrefixChecked
        {
            get
            {
                return this.rbPrefix.Checked;
            }
            // Sets both buttons so the pair stays exclusive on the server; false checks the
            // suffix.
            set
            {
                this.rbPrefix.Checked = value;
                this.rbSuffix.Checked = !value;
            }
        }

        /// <summary>
        /// Write-only; true locks all four inputs at once, false unlocks them.
        /// </summary>
        public bool IsDisabled
        {
            set
            {
                this.ddlFormat.Enabled = !value;
                this.rbPrefix.Enabled = !value;
                this.rbSuffix.Enabled = !value;
                this.txtFileName.Enabled = !value;
            }
        }

        public string ExampleScript
        {
            get
            {
                return string.Format("SettingDescription('#{0}','#{1}','#{2}');",
                    this.ddlFormat.ClientID,
                    this.rbSuffix.ClientID,
                    this.lbDesp.ClientID);
            }
        }
        #endregion

        #region --------------------method--------------------

        public void SetBackupContentDefault()
        {
            this.ddlFormat.ClearSelection();
            this.rbPrefix.Checked = true;
            this.rbSuffix.Checked = false;
            this.txtFileName.Text = string.Empty;
        }

        #endregion

        #region ---------------page events---------------

        protected void Page_Load(object sender, EventArgs e)
        {
            this.ddlFormat.Attributes["onchange"] = this.ExampleScript;
            this.rbPrefix.Attributes["onclick"] = this.ExampleScript;
            this.rbSuffix.Attributes["onclick"] = this.ExampleScript;
        }

        #endregion
    }
}
