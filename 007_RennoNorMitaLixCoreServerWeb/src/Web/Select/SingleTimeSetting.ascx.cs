/*
 * User control for a one-off run setting: run at once, or at a date and time typed in txtTime,
 * with an expiry chosen from 1 to 24 in a drop-down list. The host reads the choice through
 * ExpireTime, ExeDate and ExeTime after a postback.
 */
namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    using System;
    using System.Collections.Generic;
    using System.Web.UI.WebControls;
    using RennoNor.MitaLix.CoreServerWeb.Common;

    public partial class SingleTimeSetting : System.Web.UI.UserControl
    {
        protected Label lbExeTime;
        protected RadioButton rbImme;
        protected RadioButton RbtnSpecificTime;
        protected TextBox txtTime;
        protected Label Label2;
        protected DropDownList DDlistExpireTime;
        protected Label lbTimes;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                // The list is bound only on the first request, with values 1 through 24.
                this.DDlistExpireTime.DataSource = this.GetRepeatSource();
                this.DDlistExpireTime.DataTextField = "Key";
                this.DDlistExpireTime.DataValueField = "Value";
                this.DDlistExpireTime.DataBind();
            }
        }

        /// <summary>
        /// Expires
        /// </summary>
        /// <returns>Int of time</returns>
        public int ExpireTime()
        {
            int nHourVal = 0;
            // If no value is selected or it does not parse, TryParse leaves the result at 0.
            int.TryParse(this.DDlistExpireTime.SelectedValue, out nHourVal);
            return nHourVal;
        }

        /// <summary>
        /// Get Expire Source
        /// </summary>
        /// <returns>Expire Dictionary</returns>
        private Dictionary<int, int> GetRepeatSource()
        {
            Dictionary<int, int> reExpire = new Dictionary<int, int>();
            for (int i = 0; i < 24; i++)
            {
                // Key and value are equal, so i = 0 adds 1 and i = 23 adds 24.
                reExpire.Add(i + 1, i + 1);
            }

            return reExpire;
        }

        /// <summary>
        /// Get String of Execute Date
        /// </summary>
        /// <returns> Exacute Time </returns>
        public string ExeDate()
        {

            if (this.rbImme.Checked)
            {
                // "-1" is returned in place of a date when an immediate run is chosen.
                return "-1";
            }

            // DateTime.Parse throws FormatException when txtTime does not hold a date. The '/' in
            // "MM/dd/yyyy" is replaced by the current culture's date separator.
            return string.Format(
                "<DateSetting><ExecDateList>{0}</ExecDateList></DateSetting>",
                 DateTime.Parse(string.Format(
                 "{0}",
                 this.txtTime.Text)).ToString("MM/dd/yyyy"));
        }

        /// <summary>
        /// Get String of Execute Time
        /// </summary>
        /// <param name="error">Error Msg</param>
        /// <returns>Exacute Time</returns>
        public string ExeTime(out string error)
        {
            error = string.Empty;
            if (this.RbtnSpecificTime.Checked)
            {
                DateTime dtSpecifiedTime;
                // If the text does not parse, an empty string is returned. The error output stays
                // empty in every case.
                if (DateTime.TryParse(string.Format("{0}", this.txtTime.Text), out dtSpecifiedTime))
                {
                    // Compare the time with current time.
                    if (dtSpecifiedTime < DateTime.Now)
                    {
                        this.txtTime.Enabled = true;
                    }

                    // HH:mm uses the 24-hour clock, so 2:05 PM becomes "14:05".
                    return dtSpecifiedTime.ToString("HH:mm");
                }

                return string.Empty;
            }

            return string.Empty;
        }
    }
}
