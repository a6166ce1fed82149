/*
 * A user control that shows a file name and can optionally replace its title label text.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class FirmwareFile : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        //設定檔名顯示名稱
        public void SettingFileName(string name, string lbl)
        {
            this.lblFileName.Text = name;

            // A null or empty lbl leaves the current title in place, while name is always written.
            if (!string.IsNullOrEmpty(lbl))
            {
                this.lblTitle.Text = lbl;
            }
        }
    }
}
