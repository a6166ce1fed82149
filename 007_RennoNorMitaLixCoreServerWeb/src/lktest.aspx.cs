/*
 * Saves the text in TxtLK together with an expiry date through DataPool.BaseClient.UpdateLK. The
 * calendar only fills the date box.
 */
using System;
using System.Web.UI;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb
{
    public partial class LkTest : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void CalExpire_SelectionChanged(object sender, EventArgs e)
        {
            // The picked date is written without seconds. Submit reads the textbox rather than the
            // calendar, so a typed date also works.
            TxtExpireDate.Text = CommonMethods.GetFormatDateTime(CalExpire.SelectedDate, Constant.DateTimeFormat_NoSec);
        }

        protected void LbtnSubmit_Click(object sender, EventArgs e)
        {
            // Nothing is saved or reported when the text is empty or the date does not parse. A
            // successful save is shown as a browser alert.
            if (!string.IsNullOrEmpty(TxtLK.Text))
            {
                DateTime expire = DateTime.MinValue;
                if (DateTime.TryParse(TxtExpireDate.Text, out expire))
                {
                    DataPool.BaseClient.UpdateLK(expire, TxtLK.Text);
                    ScriptManager.RegisterStartupScript(this,this.GetType(), CommonMethods.GetUniqueScriptName(),"alert('Save Success!');",true);
                }
            }
        }
    }
}
