/*
 * A user control that fills a drop-down with the whole numbers 1 to 24 on first load, reads the
 * chosen number back with ExpireTime, and resets the choice to the first entry with
 * DefaultExpireTime.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class ActivateSpanSetting : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding only on the first request lets a postback keep the user's selection;
            // rebinding would reset it.
            if (!IsPostBack)
            {
                this.DDlistExpireTime.DataSource = this.GetRepeatSource();
                this.DDlistExpireTime.DataTextField = "Key";
                this.DDlistExpireTime.DataValueField = "Value";
                this.DDlistExpireTime.DataBind();
            }
        }

        //有效期間
        public int ExpireTime()
        {
            int outNumber = 0;
            // If nothing parses, for example an empty selected value, TryParse leaves 0, so
            // callers get 0 rather than an exception.
            int.TryParse(DDlistExpireTime.SelectedValue, out outNumber);
            return outNumber;
        }

        #region  重複週期清單 List<關鍵字,ID>
        private Dictionary<int, int> GetRepeatSource()
        {
            Dictionary<int, int> dataSource = new Dictionary<int, int>();
            for (int i = 0; i < 24; i++)
            {
                // Key and value are both i + 1, so each item shows and posts the same number, 1
                // through 24.
                dataSource.Add(i + 1, i + 1);
            }
            return dataSource;
        }
        #endregion

        //預設有效期間
        public void DefaultExpireTime()
        {
            DDlistExpireTime.SelectedIndex = 0;
        }

    }
}
