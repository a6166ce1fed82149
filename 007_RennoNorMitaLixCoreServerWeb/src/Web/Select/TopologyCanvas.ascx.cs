/*
 * User control that lists topology canvases in a paged, sortable, searchable grid. The host sets
 * Retrieve, and CommonPager1 calls it to fetch rows for gvList. Search, sort and save all reassign
 * or reuse it before rebinding the pager. The edit command fills a dialog, and btnOK writes the
 * changed name and description back.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using CommonTools;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class TopologyCanvas : UserControl
    {
        private DeviceManagerClient client = DataPool.DevClient;
        public SearchHelper search;

        public bool IsSingleDeviceCavs { get; set; }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every request and passes search by ref so the helper can set it up against
            // SearchControl1 and gvList for the listed columns.
            CommonMethods.SetNoExactSearchAndClearConditional(ref search, SearchControl1, gvList,
                new System.Collections.Generic.List<string> { "Name", "CreateDate", "Description" });

            // Retrieve must be set by the host before this load runs, because the pager calls it
            // when binding.
            CommonPager1.Retrieve = Retrieve;
            CommonPager1.Target = (Control)gvList;


            if (!IsPostBack)
            {
                CommonPager1.DataBind();

                // Edit and delete buttons are hidden only on the first load, right after the rows
                // exist.
                if (IsSingleDeviceCavs) //是Single Device topo list，设置edit与del按钮visible为假
                {
                    foreach (GridViewRow gvr in gvList.Rows)
                    {
                        var btnEdit = gvr.FindControl("ImageButton2") as ImageButton;
                        var btnDel = gvr.FindControl("ImageButton3") as ImageButton;
                        btnEdit.Visible = false;
                        btnDel.Visible = false;
                    }
                }
            }
        }

        public CommonPager.RetrieveDelegate Retrieve { get; set; }

        protected void gvList_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            var cmdName = e.CommandName;

            // Sorting is handled in gvList_Sorting, so the method returns before reading
            // CommandArgument.
            if (cmdName.Equals("Sort"))
            {
                return;
            }

            var cmdArg = e.CommandArgument.ToString();

            switch (cmdName)
            {
                case "casEdit":
                    {
                        var topo = client.GetTopoById(cmdArg);
                        // hfId carries the topology id across the postback so btnOK reloads the
                        // same record.
                        hfId.Value = topo._id;
                        txtName.Text = topo.Name;
                        txtDescription.Text = topo.Description;
                        // The script text carries its own script tags, so the last argument is
                        // false.
                        ScriptManager.RegisterStartupScript(this, GetType(), "",
                            "<script>subWindowShow('divTopoCanvasEdit',DUI.lang.Global.Edit);</script>", false);
                    }
                    break;
                case "casDelete":
                    break;

            }
        }

        protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
        {
            // Stores the new sort in search, then rebinds through DataBind(true).
            CommonMethods.SetGridSortingValue(gvList, ref search, e);
            CommonPager1.Retrieve = Retrieve;
            CommonPager1.DataBind(true);
        }

        protected void btnOK_Click(object sender, EventArgs e)
        {
            // Reloads the stored topology and replaces only Name and Description with trimmed
            // input; every other field keeps its stored value.
            var topo = client.GetTopoById(hfId.Value);
            topo.Name = txtName.Text.Trim();
            topo.Description = txtDescription.Text.Trim();
            client.UpdateTopo(topo, CommonMethods.GetUserContext());
            CommonPager1.DataBind();

        }

        protected void SearchControl1_Search(object sender, EventArgs e)
        {
            CommonPager1.Retrieve = Retrieve;
            CommonPager1.DataBind();
        }

        public void CommonPagerBind(bool isCurrent)
        {
            // Lets the host rebind the grid, passing isCurrent on to the pager.
            CommonPager1.DataBind(isCurrent);
        }
}
}
