/*
 * Lists the clients of the device shown on the DeviceDetail page that hosts this control, with
 * sorting and formatted traffic figures. OnLoad reads the device from that page and builds the
 * shared search condition. BindData fetches the device's clients with that condition and binds
 * gvClientInfo; the sorting handler updates the condition first and then calls BindData. The
 * associated AP column is shown and filled only for Unified Switch and Controller devices.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.Common.Tools;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class ClientInfoControl : System.Web.UI.UserControl
    {
        DeviceManagerClient client = DataPool.DevClient;
        SearchHelper search = null;
        PermDevice Device = null;

        protected override void OnLoad(EventArgs e)
        {
            // The hosting page must be DeviceDetail; on any other page the as-cast gives null and
            // reading Device throws.
            Device = (this.Parent.Page as global::RennoNor.MitaLix.CoreServerWeb.Monitor.DeviceDetail).Device;

            // The search runs over a fixed list of fields, and no search control is passed.
            CommonMethods.SetNoExactSearchAndClearConditional(ref search, null, gvClientInfo,
                    new List<string>() { "IP", "MAC", "SSIDName", "CreateTime", "Age", "RXPacket", "TXPacket", "RXByte", "TXByte" });

            // On each load, the grid's client ID is passed to the client-side setNodataColspan.
            ScriptManager.RegisterStartupScript(this.Page, typeof(Page), CommonMethods.GetUniqueScriptName(), string.Format("setNodataColspan('{0}');", gvClientInfo.ClientID), true);
        }

        protected void gvClientInfo_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow||e.Row.RowType==DataControlRowType.Separator)
            {
                ClientInfo clientInfo = e.Row.DataItem as ClientInfo;
                // Only these two device classes show the AP column (see RowCreated), so the link
                // is filled only for them.
                if (Device.DevL1Class == "Unified Switch" || Device.DevL1Class == "Controller")
                {
                    HyperLink link = e.Row.Cells[3].FindControl("hlDeviceLink") as HyperLink;
                    link.Text = CommonMethods.GetFormatName((clientInfo.AssociatedAPName), (clientInfo.AssociatedAPIP), true);
                    link.NavigateUrl = CommonMethods.GetNavigateUrl(Constant.Monitor, Constant.Monitor_DeviceDetail, "did", clientInfo.AssociatedAPId, true);
                }

                // MinValue means no creation time, so the fifth cell shows the null text.
                if (clientInfo.CreateTime == DateTime.MinValue)
                    e.Row.Cells[4].Text = Resources.Messages.Global_NullText;

                // Cells 6 to 9 show received and sent packets and bytes, each converted to double
                // and formatted as a traffic value.
                e.Row.Cells[6].Text = CommonMethods.GetDynamicTfcValueString(CommonUtils.ObjectToDouble(clientInfo.RXPacket), true);
                e.Row.Cells[7].Text = CommonMethods.GetDynamicTfcValueString(CommonUtils.ObjectToDouble(clientInfo.TXPacket), true);
                e.Row.Cells[8].Text = CommonMethods.GetDynamicTfcValueString(CommonUtils.ObjectToDouble(clientInfo.RXByte), true);
                e.Row.Cells[9].Text = CommonMethods.GetDynamicTfcValueString(CommonUtils.ObjectToDouble(clientInfo.TXByte), true);
            }
        }

        protected void gvClientInfo_Sorting(object sender, GridViewSortEventArgs e)
        {
            CommonMethods.SetGridSortingValue(gvClientInfo, ref search, e);

            BindData();
        }

        protected void gvClientInfo_RowCreated(object sender, GridViewRowEventArgs e)
        {
            // 設備類型非Unified Switch/Controller時，隱藏associated AP
            if (e.Row.Cells.Count > 3 && Device != null)
            {
                // RowCreated fires for header and data rows alike, so this hides the whole column;
                // the checks skip rows with four or fewer cells and calls made before OnLoad has
                // set Device.
                e.Row.Cells[3].Visible = (Device.DevL1Class == "Unified Switch" || Device.DevL1Class == "Controller") ? true : false;
            }
        }

        protected void gvClientInfo_PreRender(object sender, EventArgs e)
        {
            // Puts the header row inside a thead element when the grid has one.
            if ((this.gvClientInfo as GridView).HeaderRow != null)
                (this.gvClientInfo as GridView).HeaderRow.TableSection = TableRowSection.TableHeader;
        }

        public void BindData()
        {
            // A null result becomes an empty list, so the grid still binds and renders its empty
            // state.
            gvClientInfo.DataSource = client.GetClientInfosByDevId(Device._id,search) ?? new List<ClientInfo>();
            gvClientInfo.DataBind();
            // After each bind, client-side fixGridHeader runs for the invInfoShow element.
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), CommonMethods.GetUniqueScriptName(),
                       string.Format("fixGridHeader('invInfoShow');"), true);
        }

        /// <summary>
        /// when device changed, clear grid sort info
        /// </summary>
        public void ClearGridSortInfo()
        {
            // Clears the old sort, sets SSIDName as the default, and resets the search with no
            // field list.
            CommonMethods.ClearGridSortValue(gvClientInfo);

            CommonMethods.SetGridSortDefaultValue(gvClientInfo, "SSIDName", true);
            CommonMethods.SetNoExactSearchAndClearConditional(ref search, null, gvClientInfo, null);
        }
    }
}
