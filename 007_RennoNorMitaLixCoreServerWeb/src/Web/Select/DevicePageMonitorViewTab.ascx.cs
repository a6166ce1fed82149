/*
 * User control on the device detail page that lists the canvas views (panel views and topologies)
 * returned for the current device, with quick search, sorting and paging. OnLoad builds the search
 * from the search control and sets GetCanvasView as the pager's data source. InitView clears the
 * sort and binds. GetCanvasView reads the device from the hosting page, so the control must sit on
 * a DeviceDetail page.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CommonTools;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Monitor;
using RennoNor.MitaLix.Common.Tools;
using YYControls;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class DevicePageMonitorViewTab : System.Web.UI.UserControl
    {
        private MitaLix.CoreServerWeb.DeviceManager.DeviceManagerClient client = DataPool.DevClient;
        private SearchHelper search;

        protected Panel pnlNoData;
        protected Label Label86;
        protected Panel pnlHasData;
        protected SearchControl SearchControl1;
        protected SmartGridView gvList;
        protected CommonPager CommonPager1;
        protected GridViewSortExtender GridViewSortExtender2;

        protected override void OnLoad(EventArgs e)
        {
            // On every load the quick search is rebuilt over these five fields.
            CommonMethods.SetNoExactSearchAndClearConditional(ref search, SearchControl1, gvList,
                new List<string> { "Name", "CanvasType", "DeviceCount", "Description", "CreateTime" });

            // GetCanvasView is set again before each bind below, so the pager always has it.
            CommonPager1.Retrieve = GetCanvasView;
            CommonPager1.Target = gvList;
        }

        protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
        {
            CommonMethods.SetGridSortingValue(gvList, ref search, e);
            CommonPager1.Retrieve = GetCanvasView;
            CommonPager1.DataBind(true);
        }

        protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                CanvasView view = (CanvasView)e.Row.DataItem;

                HyperLink hlViewName = e.Row.FindControl("hlViewName") as HyperLink;
                hlViewName.Text = CommonMethods.ShowNullText(view.Name, true);
                // CanvasType is turned into its name and parsed back into a CanvasKind to choose
                // the link target.
                CanvasKind canvasKind = (CanvasKind)Enum.Parse(typeof(CanvasKind), CommonUtils.ObjectToString(view.CanvasType));
                // Panel views link to the panel page by pid. Every other kind links to the
                // topology page, with type "system" for DefaultTopo and "custom" otherwise.
                if (canvasKind == CanvasKind.PanelView)
                {
                    hlViewName.NavigateUrl = string.Format("~/Web/{0}/{1}?pid={2}", Constant.Monitor, Constant.Monitor_PanelView, view._id);
                    hlViewName.ToolTip = Resources.Messages.Global_Link_panelView;
                }
                else
                {
                    hlViewName.NavigateUrl = string.Format("~/Web/{0}/{1}?id={2}&type={3}", Constant.Monitor, Constant.Monitor_TopoView, view._id,
                        canvasKind == CanvasKind.DefaultTopo ? "system" : "custom");
                    hlViewName.ToolTip = Resources.Messages.Global_Link_ptopologyView;
                }
                string strCanvasType = string.Empty;
                // A kind not listed leaves the type cell empty.
                switch (view.CanvasType)
                {
                    case CanvasKind.PanelView: strCanvasType = Resources.Messages.DevicePageMonitorViewTab_PanelView; break;
                    case CanvasKind.DefaultTopo: strCanvasType = Resources.Messages.DevicePageMonitorViewTab_DefaultTopo; break;
                    case CanvasKind.CustomizedTopo: strCanvasType = Resources.Messages.DevicePageMonitorViewTab_CustomizedTopo; break;
                }
                e.Row.Cells[1].Text = strCanvasType;
                // DateTime.MinValue means no creation time and shows the null text; any other time
                // is shown to the minute as yyyy-MM-dd HH:mm.
                e.Row.Cells[2].Text = view.CreateTime == DateTime.MinValue ? Resources.Messages.Global_NullText : view.CreateTime.ToString("yyyy-MM-dd HH:mm");
            }
        }

        protected void SearchControl1_Search(object sender, EventArgs e)
        {
            CommonPager1.Retrieve = GetCanvasView;
            CommonPager1.DataBind(false);      
        }


        /// <summary>
        /// Called by the host page: it resets sort and search to their defaults, then binds.
        /// </summary>
        public void InitView()
        {
            ClearSortValue();
            CommonPager1.DataBind(false);
        }

        private object GetCanvasView(int pagesize, int pageIndex, out int chartCount)
        {
            DeviceDetail dd = this.Parent.Page as DeviceDetail;
            // noFilter is true when the device is not supported, not identified, or custom; the
            // service receives it together with the device id.
            bool noFilter = !dd.Device.IsSupport || !dd.Device.Identified||dd.Device.IsCustom;
            List<CanvasView> canvasViews = client.GetCanvasViewOfUser(out chartCount,
                                                                  pageIndex,
                                                                  pagesize,
                                                                  CommonMethods.UserGroupID,
                                                                  (this.Parent.Page as DeviceDetail).Device._id, search, noFilter);
            // A null result from the service becomes an empty list, so the grid binds with no
            // rows.
            return canvasViews ?? new List<CanvasView>();
        }

        /// <summary>
        /// Clears the current sort, sets Name as the default, and resets search without a search
        /// control.
        /// </summary>
        private void ClearSortValue()
        {
            CommonMethods.ClearGridSortValue(gvList);
            CommonMethods.SetGridSortDefaultValue(gvList, "Name", true);
            CommonMethods.SetNoExactSearchAndClearConditional(ref search, null, gvList, null);
        }


    }
}
