/*
 * Shows a bar with the current filter text and a clear link. The hosting page subscribes to
 * Filter, and clicking the link raises that event so the page can drop its filter, after which the
 * bar is hidden.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.Common.Tools;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class FilterMsgBar : UserControl
    {
        DeviceManagerClient client = DataPool.DevClient;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        public void SetFilerBarShowStatus(bool isShow)
        {
            filtermsgBar.Visible = isShow;
        }

        public string FilterMsg
        {
            set { LabFilterMsg.Text = value; }
        }

        public string FilterClearBtnClientID
        {
            get { return LbtnClearFilter.ClientID; }
        }

        public event EventHandler Filter;

        protected void LbtnClearFilter_Click(object sender, EventArgs e)
        {
            // The bar is hidden only when a handler is attached; with no subscriber the click does
            // nothing.
            if (Filter != null)
            {
                Filter(sender, e);

                filtermsgBar.Visible = false;
            }
        }

    }
}
