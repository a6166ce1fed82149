/*
 * A page-size drop-down that drives a sibling pager, found in its parent by CommonPagerID. On a
 * selection change it raises PageSizeChanged and then rebinds that pager with DataBind(false).
 * Before rendering, it shows or hides its wrapper according to the pager's NeedShowPage. If no
 * control matches or the match is not a CommonPager, both pager steps are skipped.
 */
using System;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class PageSizeChange : UserControl
    {
        #region ----- DataPool -----

        RennoNor.MitaLix.CoreServerWeb.DeviceManager.DeviceManagerClient client = RennoNor.MitaLix.CoreServerWeb.Common.DataPool.DevClient;

        #endregion

        #region ----- Members -----
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
        public string CommonPagerID { get; set; }

        public string SelectPageSize
        {
            set
            {
                // Clearing first keeps at most one item selected; a value not in the list leaves
                // none marked.
                this.DDlistPageSize.ClearSelection();
                ListItem PageSizeItem = this.DDlistPageSize.Items.FindByValue(value);
                if (PageSizeItem != null)
                {
                    PageSizeItem.Selected = true;
                }
            }
        }

        public event Action PageSizeChanged;

        protected void DDlistPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Subscribers run before the rebind, so they can apply the new size first.
            if (PageSizeChanged != null) PageSizeChanged();

            CommonTools.CommonPager pager = this.Parent.FindControl(CommonPagerID) as CommonTools.CommonPager;
            if (pager != null) pager.DataBind(false);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            CommonTools.CommonPager pager = this.Parent.FindControl(CommonPagerID) as CommonTools.CommonPager;
            if (pager != null)
            {
                this.pageSizeChange.Visible = pager.NeedShowPage;
            }
        }
        #endregion
    }
}
