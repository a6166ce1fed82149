/*
 * A user control that wraps a page-size drop-down and ties it to a sibling pager found by
 * CommonPagerID in the parent control. When the selection changes, it first raises PageSizeChanged
 * and then rebinds that pager. Before rendering, it shows itself only when the pager reports that
 * paging is needed.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class PageSizeChange2 : System.Web.UI.UserControl
    {
        DeviceManager.DeviceManagerClient client = RennoNor.MitaLix.CoreServerWeb.Common.DataPool.DevClient;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        public string CommonPagerID { get; set; }

        public string SelectPageSize
        {
            set
            {
                // The old selection is cleared first so that only one item ends up selected; if
                // the value is not in the list, no item stays selected.
                DDlistPageSize.ClearSelection();
                ListItem li = DDlistPageSize.Items.FindByValue(value);
                if (li != null)
                {
                    li.Selected = true;
                }
            }
        }

        public event Action PageSizeChanged;

        protected void DDlistPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Subscribers run before the pager rebinds, so their handling happens ahead of
            // DataBind(false).
            if (PageSizeChanged != null) PageSizeChanged();

            // If the parent has no control with that ID, or it is not a CommonPager, the rebind is
            // skipped.
            CommonTools.CommonPager commonPager = Parent.FindControl(CommonPagerID) as CommonTools.CommonPager;
            if (commonPager != null) commonPager.DataBind(false);
        }

        //设置控件在需显示的时候才显示
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            CommonTools.CommonPager commonPager = Parent.FindControl(CommonPagerID) as CommonTools.CommonPager;
            if (commonPager != null)
            {
                pageSizeChange.Visible = commonPager.NeedShowPage;
            }
        }
    }
}
