/*
 * User control that lists link-aggregation status rows in a grid. The caller passes rows to
 * InitView, which binds them. While each data row binds, a port number of zero is replaced by the
 * shared null text. Before rendering, the header row is moved into the table's header section, and
 * on load a startup script calls fixGridHeader for the list container.
 */
#region reference
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Common;
#endregion

namespace RennoNor.MitaLix.CoreServerWeb.Web.DeviceMonitor
{
    public partial class LACPWorkingStatusControl : System.Web.UI.UserControl
    {
        DeviceManagerClient client = DataPool.DevClient;

        #region ControlEvent

        protected override void OnLoad(EventArgs e)
        {
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("fixGridHeader('divLACPList');"), true);
        }

        public void InitView(bool bIsSingleDevie, object DataSource)
        {
            // Rows are expected to be LACPLinkAggregationInfoEntity objects, because RowDataBound
            // casts each data item to that type.
            gvLACPWorkingStauts.DataSource = DataSource;
            gvLACPWorkingStauts.DataBind();
        }
        #endregion

        protected void gvLACPWorkingStauts_PreRender(object sender, EventArgs e)
        {
            if (gvLACPWorkingStauts.HeaderRow != null)
            {
                // The HeaderRow check skips this step when the grid renders no header, such as
                // after binding an empty source.
                gvLACPWorkingStauts.HeaderRow.TableSection = TableRowSection.TableHeader;
            }
        }

        protected void gvLACPWorkingStauts_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow gvr = e.Row;
            if (gvr.RowType != DataControlRowType.DataRow)
                return;
            LACPLinkAggregationInfoEntity lacp = e.Row.DataItem as LACPLinkAggregationInfoEntity;
            // Cell indexes depend on the column order in the markup: cell 3 holds the flooding
            // port and cell 1 holds the master port.
            if (lacp.FloodingPort == 0)
            {
                gvr.Cells[3].Text = Resources.Messages.Global_NullText;
            }
            if(lacp.MasterPort == 0)
            {
                gvr.Cells[1].Text = Resources.Messages.Global_NullText;
            }
        }
    }
}
