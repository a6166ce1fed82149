/*
 * Lists a device's wireless SSID entries in a sortable grid for the hosting device-detail page.
 * Each load passes the six SSID column names to the shared search helper and registers a startup
 * script that scrolls the grid wrapper to the top and calls fixGridHeader and setNodataColspan.
 * BindData reads the device from the hosting page and fetches rows for its id using the current
 * search state. Sorting changes that search state and rebinds the grid. ClearGridSortInfo resets
 * sorting to SSIDName and clears the search conditions.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.Common.Tools;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class SSIDInfoControl : System.Web.UI.UserControl
    {
        private DeviceManagerClient client = DataPool.DevClient;
        private SearchHelper search;

        protected override void OnLoad(EventArgs e)
        {
            CommonMethods.SetNoExactSearchAndClearConditional(ref search, null, gvSSIDInfo, new List<string>
            {
                "SSIDName",
                "SSIDMac",
                "Channel",
                "WifiMode",
                "SSIDAuthenticationMode",
                "SSIDState"
            });
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), CommonMethods.GetUniqueScriptName(),
                string.Format("$('#divSSIDInfo .table-wrapper').scrollTop(0);" +
                              "fixGridHeader('divSSIDInfo');setNodataColspan('{0}');",
                    gvSSIDInfo.ClientID), true);
        }

        protected void gvSSIDInfo_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if ((e.Row.RowType == DataControlRowType.DataRow || e.Row.RowType == DataControlRowType.Separator))
            {
                var item = e.Row.DataItem as WirelessSSIDInfoEntity;
                if (item != null)
                {
                    if (!item.SSIDState.HasValue)
                    {
                        // A missing SSIDState shows the shared null text in the state column, and
                        // the return skips the enable/disable conversion.
                        e.Row.Cells[5].Text = Resources.Messages.Global_NullText;
                        return;
                    }
                    e.Row.Cells[5].Text = CommonUtils.ObjectToBool(item.SSIDState) ? Resources.Messages.Global_Enable : Resources.Messages.Global_Disable;
                }
            }
        }

        protected void gvSSIDInfo_Sorting(object sender, GridViewSortEventArgs e)
        {
            CommonMethods.SetGridSortingValue(gvSSIDInfo, ref search, e);
            BindData();
        }

        protected void gvSSIDInfo_PreRender(object sender, EventArgs e)
        {
            // HeaderRow is null when nothing has been bound; otherwise the header renders inside a
            // thead section.
            if (gvSSIDInfo.HeaderRow != null)
                gvSSIDInfo.HeaderRow.TableSection = TableRowSection.TableHeader;
        }

        public void BindData()
        {
            // Requires the control to sit on a DeviceDetail page, and binds nothing until that
            // page has a device.
            if ((Parent.Page as MitaLix.CoreServerWeb.Monitor.DeviceDetail).Device != null)
            {
                // Column 1 is hidden for the two device classes compared here and shown for every
                // other class.
                gvSSIDInfo.Columns[1].Visible = (Parent.Page as MitaLix.CoreServerWeb.Monitor.DeviceDetail).Device.DevL1Class != Constant.DevL1Class_UniSwt
                                             && (Parent.Page as MitaLix.CoreServerWeb.Monitor.DeviceDetail).Device.DevL1Class != Constant.DevL1Class_WilCtl;

                // A null result becomes an empty list, so the grid still binds and shows its
                // no-data row.
                gvSSIDInfo.DataSource = client.GetWirelessInfoEntity((Parent.Page as MitaLix.CoreServerWeb.Monitor.DeviceDetail).Device._id, search)
                                     ?? new List<WirelessSSIDInfoEntity>();
                gvSSIDInfo.DataBind();
            }
        }

        public void ClearGridSortInfo()
        {
            CommonMethods.ClearGridSortValue(gvSSIDInfo);
            CommonMethods.SetGridSortDefaultValue(gvSSIDInfo, "SSIDName", true);
            CommonMethods.SetNoExactSearchAndClearConditional(ref search, null, gvSSIDInfo, null);
        }
    }
}
