/*
 * Shows a searchable grid of MAC entries whose rows come from whatever DevSource the host page
 * assigns to Retrieve. BindData pulls the data, binds it and registers client script that fixes
 * the grid header. SingleDev_Search rebinds on a search, then raises ClientScript so the host can
 * add its own script.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using YYControls;
using CommonTools;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public class ConnectedMacView : UserControl
    {
        
        static DeviceManagerClient client = DataPool.DevClient;

        protected SearchControl SearchCtrlSingleDev;
        protected System.Web.UI.HtmlControls.HtmlGenericControl connectedMacDataWrap;
        protected SmartGridView gvList;
        protected Image ImgLoading;

        private SearchHelper searchHelper;

        protected override void OnLoad(EventArgs e)//搜索功能
        {
            base.OnLoad(e);
            // Runs on every request and wires the search control to the grid, with mac as the only
            // searchable field.
            CommonMethods.SetNoExactSearchAndClearConditional(ref searchHelper, SearchCtrlSingleDev, gvList, new List<string> { "mac" });
        }

        public void ClearSearch()
        {
            searchHelper = null;
            SearchCtrlSingleDev.SearchValue = string.Empty;
            SearchCtrlSingleDev.SetSearchAndCloseVisibleStatus(false, false);
        }

        /// <summary>
        /// 设备retrieve方法
        /// </summary>
        public DevSource Retrieve { get; set; }

        public void BindData()
        {
            // The host must set Retrieve before this runs; a null delegate throws here.
            gvList.DataSource = Retrieve();
            gvList.DataBind();
            gvList.PreRender += GridSingleDevs_PreRender;
            ScriptManager.RegisterStartupScript(Parent.Page, Parent.Page.GetType(), CommonMethods.GetUniqueScriptName(), "fixGridHeader('connectedMacData');", true);
        }

        /// <summary>
        /// 客户端调用
        /// </summary>
        public event Action ClientScript;

        /// <summary>
        /// The setter discards its value, so the search state changes only through OnLoad or
        /// ClearSearch.
        /// </summary>
        public SearchHelper search { get { return searchHelper; } set { } }


        public class MacInfo
        {
            public string mac { get; set; }
        }
       
        protected void GridSingleDevs_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            var row = e.Row;
            if (row.RowType == DataControlRowType.DataRow)
            {
                // Data rows are kept out of view state, so their controls are not saved across
                // postbacks.
                e.Row.EnableViewState = false;
            }

        }
        private void GridSingleDevs_PreRender(object sender, EventArgs e)
        {
            // Putting the header row in TableHeader makes the grid render it inside a thead
            // element, apart from the body rows.
            gvList.HeaderRow.TableSection = TableRowSection.TableHeader;
        }

        protected void SingleDev_Search(object sender, EventArgs e)
        {
            BindData();
            if (ClientScript != null) ClientScript();
            // A unique script name keeps this registration from being merged with an earlier one.
            // This call targets the wrapper's ClientID, while the call in BindData uses the
            // literal id connectedMacData.
            ScriptManager.RegisterStartupScript(this.Parent.Page, this.Parent.Page.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("fixGridHeader('{0}');", connectedMacDataWrap.ClientID), true);
        }

        public delegate object DevSource();
    }
}
