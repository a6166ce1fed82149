/*
 * Shows VLAN rows in a SmartGridView whose data comes from the VLANRetrieve delegate set by the
 * host. On each load, devSearch is passed by ref with the search control, the grid and four field
 * names to CommonMethods.SetNoExactSearchAndClearConditional. A search rebinds the grid, raises
 * ClientScript and registers a header-fixing script on the parent page.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using YYControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using System.Web.UI.WebControls;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class VlanInfoView : System.Web.UI.UserControl
    {
        /// <summary>
        /// Static, so one client reference is shared by every instance of this control.
        /// </summary>
        private static DeviceManager.DeviceManagerClient client = RennoNor.MitaLix.CoreServerWeb.Common.DataPool.DevClient;
        private DeviceManager.SearchHelper devSearch;
        protected SearchControl SearchCtrlSingleDev;


        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            CommonMethods.SetNoExactSearchAndClearConditional(ref devSearch, SearchCtrlSingleDev, GridSingleDevs, new List<string>() { "vlanId", "vlanName", "vlanType", "vlanPortStatus" });
        }

        public void ClearSearch() 
        { 
            // Dropping the helper and blanking the search box resets filtering; the next OnLoad
            // passes a null devSearch by ref.
            devSearch = null;
            SearchCtrlSingleDev.SearchValue = string.Empty;
            SearchCtrlSingleDev.SetSearchAndCloseVisibleStatus(false, false);
        }

        public void BindSingleDevData()
        {
            GridSingleDevs.DataSource = VLANRetrieve();
            GridSingleDevs.DataBind();

            // Attached on every bind so that, at render time, the header row is emitted as a table
            // header section.
            GridSingleDevs.PreRender += new EventHandler(GridSingleDevs_PreRender);

            ScriptManager.RegisterStartupScript(Parent.Page, Parent.Page.GetType(), CommonMethods.GetUniqueScriptName(), "fixGridHeader('selectDevData');", true);
        }

        public delegate object DevSource();
        /// <summary>
        /// Must be set before BindSingleDevData, which invokes it to get the grid's data source.
        /// </summary>
        public DevSource VLANRetrieve { get; set; }

        public DeviceManager.SearchHelper SingleDevSearch
        {
            get
            {
                return devSearch;
            }
            set
            {
            }
        }

        public event Action ClientScript;

        protected void GridSingleDevs_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow gr = e.Row;
            if (gr.RowType == DataControlRowType.DataRow)
            {
                gr.EnableViewState = false;//用分页控件时，需设置此属性为false，避免页面回发造成数据量大时的等待问题
            }
        }

        private void GridSingleDevs_PreRender(object sender, EventArgs e)
        {
            GridSingleDevs.HeaderRow.TableSection = TableRowSection.TableHeader;
        }

        protected void SingleDev_Search(object sender, EventArgs e)
        {
            BindSingleDevData();
            if (ClientScript != null) ClientScript();
            // This targets the wrapper's generated client ID, while BindSingleDevData passes the
            // literal name 'selectDevData'.
            ScriptManager.RegisterStartupScript(Parent.Page, Parent.Page.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("fixGridHeader('{0}');", selectDevDataWrap.ClientID), true);
        }


    }
}
