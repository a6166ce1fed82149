/*
 * Drives a topology monitoring page. It builds a tree of the system topology and a list of the
 * user's own topologies, and runs a two-step wizard that creates a topology either from the
 * devices reached within a hop count of a chosen center switch or from hand-picked devices. It
 * also answers client postbacks that ask for tooltip details on devices, links, probes, subnets
 * and the core server. OnLoad runs on every request and re-attaches the selector controls' data
 * callbacks and client-script events, which the click handlers then depend on. All data comes
 * through the shared device-manager client, and each handler ends by registering a startup script
 * that updates the browser-side UI.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using CommonTools;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Web.Select;
using YYControls;

#endregion

namespace RennoNor.MitaLix.CoreServerWeb.Web.Monitor
{
    public partial class TopoView : BasePage
    {
        #region 变量定义

        /// <summary>
        /// Every server call on this page goes through this client, taken from DataPool when the
        /// page instance is created.
        /// </summary>
        private DeviceManagerClient client = DataPool.DevClient;
        private string topoId = string.Empty;

        /// <summary>
        /// Search and sort state for the create-wizard device grid. OnLoad fills it by ref, and the
        /// clear and open-wizard paths reset it to null. GetAllDevices and GetSeletedCreateDevices
        /// pass it to the client.
        /// </summary>
        private SearchHelper searchCreateDev;

        /// <summary>
        /// Name filter for the custom topology list. GetCusTopoTree rebuilds it on every call from
        /// the current text of SearchCtrlTopo.
        /// </summary>
        private SearchHelper cusTopoSearch;

        /// <summary>
        /// Search and sort state for the device-change dialog grid (EditTopoNodeGrid).
        /// GetExceptDevices, GetSeletedExceptDevices and the sorting handler read or update it.
        /// </summary>
        private SearchHelper searchAddDev;

        /// <summary>
        /// Event ids the user chose to display; only events in this list affect node and item
        /// icons. GetSysTopoTree and GetCusTopoTree reload it before anything that reads it is
        /// bound.
        /// </summary>
        private List<int> showEvts;
        #endregion

        /// <summary>
        /// Column position of the device-type column in GridTopoManCreate. The header row sets it
        /// and the data rows bound after it read it.
        /// </summary>
        private int index;

        #region 自定义函数

        /// <summary>
        /// Delegates and event subscriptions are not kept between requests, so every load
        /// re-attaches the selector callbacks and client-script events. Event settings and the two
        /// trees are loaded only on the first request.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!IsPostBack)
            {
                // The default Name sort is set only on the first request, so a sort the user picks
                // later is not overwritten on postbacks.
                CommonMethods.SetGridSortDefaultValue(EditTopoNodeGrid, "Name", true);
            }

            // Out target for the GetSelectedTopoDevice calls captured by the delegates below;
            // nothing in this method reads its value afterwards.
            int pageCount = 1;

            // Sets up the create grid's search over eight device fields, passed by ref so the
            // helper can be created or replaced. It runs before the selector is initialized, so
            // the paging callbacks see the current helper.
            CommonMethods.SetNoExactSearchAndClearConditional(ref searchCreateDev, SearchCtrlTopoCreateDevs, GridTopoManCreate, new List<string>() { "Name", "ProductName", "Model", "IP", "MAC", "ProbeName", "Location", "DeviceGroup" });
            // ComselCreate starts in SelectMode.All. It pages through every device of the user
            // group with GetAllDevices, and through only the ticked ones with
            // GetSeletedCreateDevices.
            ComselCreate.Initialize(GridTopoManCreate, CommonPagerTopoCreate, false, SelectMode.All,
                                  GetAllDevices, GetSeletedCreateDevices, true, true, false, false);
            ComselCreate.SeachValueClear += ComselCreate_SeachValueClear;

            // Same search setup for the device-change dialog grid, using the same eight searchable
            // fields.
            CommonMethods.SetNoExactSearchAndClearConditional(ref searchAddDev, SearchCtrlAddDevs, EditTopoNodeGrid, new List<string>() { "Name", "ProductName", "Model", "IP", "MAC", "ProbeName", "Location", "DeviceGroup" });

            // ComselAddDevs starts in SelectMode.Selected, so the dialog opens showing the devices
            // already chosen rather than all devices.
            ComselAddDevs.Initialize(EditTopoNodeGrid, CommonPagerAddDevs, false, SelectMode.Selected,
                                    GetExceptDevices, GetSeletedExceptDevices, true, true, false, true);
            ComselAddDevs.SeachValueClear += ComselAddDevs_SeachValueClear;

            // The center-switch picker lists candidate switches of the user's group, filtered by
            // its own single-device search text. A null result becomes an empty list, so the
            // picker always gets a list.
            CentralSwitchSelect.DevRetrieve = delegate { return client.GetTopoAutoAnalyseCenterSwitch(CommonMethods.UserGroupID, CentralSwitchSelect.SingleDevSearch) ?? new List<SelectedDevice>(); };
            // The display-center picker's source depends on the creation mode. In auto mode it
            // lists the nodes reachable from the chosen switch within the hop count in DDListHops.
            // In manual mode it lists only the devices ticked in ComselCreate.
            if (RbtnAuto.Checked)
            {
                CentralDisplaySelect.DevRetrieve = delegate { return client.GetNextStopNodesOfCenterNode(CentralSwitchSelect.SelectedDevId, int.Parse(DDListHops.SelectedValue), CommonMethods.UserGroupID, CentralDisplaySelect.SingleDevSearch) ?? new List<TopoDevice>(); };
            }
            else
            {
                // The selected ids are read here, before the delegate is built, so the delegate
                // uses the selection as it stood during OnLoad.
                var ids = ComselCreate.GetSelectedIDs();
                CentralDisplaySelect.DevRetrieve = delegate
                                                       {
                                                           return client.GetSelectedTopoDevice(out pageCount,
                                                                                                CommonMethods
                                                                                                    .UserGroupID
                                                                                                , -1, -1, ids,
                                                                                                CentralDisplaySelect
                                                                                                    .
                                                                                                    SingleDevSearch) ??
                                                                  new List
                                                                      <TopoDevice>
                                                                      ();
                                                       };
            }

            // HidTopoNodesDevIds holds the comma-separated ids of the nodes in the topology being
            // edited; empty entries are dropped, so "a,,b," gives [a, b]. When the field is empty,
            // the edit picker gets an empty list without calling the server.
            if (!string.IsNullOrEmpty(HidTopoNodesDevIds.Value))
            {
                var ids = HidTopoNodesDevIds.Value.Split(new char[] { ',' },
                                            StringSplitOptions.RemoveEmptyEntries).ToList();
                CentralDisplaySelectEdit.DevRetrieve = delegate
                                                           {
                                                               return client.GetSelectedTopoDevice(out pageCount,
                                                                                                    CommonMethods
                                                                                                        .UserGroupID
                                                                                                    , -1, -1, ids,
                                                                                                    CentralDisplaySelectEdit
                                                                                                        .
                                                                                                        SingleDevSearch) ??
                                                                      new List
                                                                          <TopoDevice>
                                                                          ();
                                                           };
            }
            else
            {
                CentralDisplaySelectEdit.DevRetrieve = delegate { return new List<TopoDevice>(); };
            }
            // Each picker raises ClientScript when it needs its floating layer positioned. The
            // handlers are attached on every load because subscriptions do not survive a postback.
            CentralSwitchSelect.ClientScript += CentralSwitchSelect_ClientScript;
            CentralDisplaySelect.ClientScript += CentralDisplaySelect_ClientScript;
            CentralDisplaySelectEdit.ClientScript += CentralDisplaySelectEdit_ClientScript;

            if (!IsPostBack)
            {
                Title = Resources.Messages.TopoView;

                int version = 1;

                // The version out value is not used.
                showEvts = client.GetUserTopoEventSetting(out version, CommonMethods.UserID);
                CkboxEvtList.ClearSelection();
                // Ticks one checkbox per stored event id. Every stored id is expected to match the
                // value of an item in CkboxEvtList.
                foreach (int evt in showEvts)
                {
                    CkboxEvtList.Items.FindByValue(string.Format("{0}", evt)).Selected = true;
                }
                // The trees are built only on the first request; later refreshes go through
                // btnClient_Click, which rebuilds them on demand.
                GetSysTopoTree();
                GetCusTopoTree();
            }

            string script = string.Empty;
            // SetAuthorization receives two callbacks. The first also calls disableAction() on the
            // client; both lay out the left bar the same way.
            CommonMethods.SetAuthorization(() =>
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(),
                        string.Format("disableAction();leftBarControl('topoLeft','topoRight',$('#leftBarConBtn a')[0],'1');", script), true);
                }, () =>
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(),
                        string.Format("leftBarControl('topoLeft','topoRight',$('#leftBarConBtn a')[0],'1');", script), true);
                });
        }

        /// <summary>
        /// Positions the center-switch floating layer when the center-switch picker asks for client
        /// script.
        /// </summary>
        void CentralSwitchSelect_ClientScript()
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), "floatlayerPositionAuto('chooseCentralSwitchS1','chooseCentralSwitch');", true);
        }

        /// <summary>
        /// Positions the floating layer of the display-center picker used in the create wizard.
        /// </summary>
        void CentralDisplaySelect_ClientScript()
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(),
                "floatlayerPositionAuto('chooseCentralSwitchS2','ChooseDevices2ManC');", true);
        }
        /// <summary>
        /// Positions the floating layer of the display-center picker used when changing an existing
        /// topology's display.
        /// </summary>
        void CentralDisplaySelectEdit_ClientScript()
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(),
                "floatlayerPositionAuto('chooseCentralSwitchS3','ChooseDevices3ManC');", true);
        }

        /// <summary>
        /// Previews an auto topology. With a center switch chosen, it lists the devices reachable
        /// within the selected hop count, shows the center's name, and stores their ids for
        /// LbtnSaveTopo_Click. Without one, it clears the grid and marks the switch chooser with
        /// the error style.
        /// </summary>
        public void AnalysisDevs()
        {
            string centerID = CentralSwitchSelect.SelectedDevId;
            if (!string.IsNullOrEmpty(centerID))
            {
                int hops = Convert.ToInt32(DDListHops.SelectedValue);
                // A null search is passed, so every reachable node is listed, unlike the picker
                // delegate, which filters by search text.
                List<TopoDevice> autoDevs = client.GetNextStopNodesOfCenterNode(centerID, hops, CommonMethods.UserGroupID, null) ?? new List<TopoDevice>();
                var centerDev = client.GetDeviceById(centerID);
                if (centerDev != null)
                {
                    LabChoosedDevName.Text = CommonMethods.ShowNullText(centerDev.DeviceName);
                    LabChoosedDevName.ToolTip = CommonMethods.ShowNullText(centerDev.DeviceName);
                }
                GridLinkedDevices.DataSource = autoDevs;
                GridLinkedDevices.DataBind();

                // The ids go into ViewState because the save happens on a later postback;
                // LbtnSaveTopo_Click reads them back as List<string>.
                ViewState["autoIDs"] = autoDevs.Select(d => d._id).ToList();
                ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(),
                    "fixLinkedDevsTable();", true);
            }
            else
            {
                GridLinkedDevices.DataSource = new List<TopoDevice>();
                GridLinkedDevices.DataBind();

                LabChoosedDevName.Text = Resources.Messages.ContentSingleSelect_chooseOneItem;
                LabChoosedDevName.ToolTip = string.Empty;
                // Swaps the chooser's border classes for bRed and makes the element after it
                // visible as inline-block.
                ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(),
                    " $('#chooseCentralSwitch').removeClass('brccc b278').addClass('bRed'); $('#chooseCentralSwitch').next().css('display', 'inline-block');", true);
            }
        }

        /// <summary>
        /// Only the grid is cleared here; ViewState["autoIDs"] keeps its value until the next
        /// analysis or save.
        /// </summary>
        public void LBtnSetLIinkedEmpty_Click(object sender, EventArgs e)
        {
            GridLinkedDevices.DataSource = new List<TopoDevice>();
            GridLinkedDevices.DataBind();
        }

        /// <summary>
        /// 初始化系统拓扑树
        /// </summary>
        private void GetSysTopoTree()
        {
            // Builds a three-level tree: a root for the system topology, one node per child and
            // one per grandchild. Events roll upward. Each grandchild's events are added to its
            // parent and deduplicated, then the parent's events are added to the root. For
            // example, grandchildren with [1,2] and [2,3] give the parent [1,2,3]; with showEvts
            // [3], the parent's icon comes from [3]. The returned objects are changed in place.
            var systopo = client.GetSysTopoRootNode(CommonMethods.UserGroupID);
            if (systopo != null)
            {
                var root = new TreeNode();
                root.Text = Resources.Messages.Topoview_SysTopoRoot;
                root.ToolTip = systopo.Name + " (" + systopo.IP + ")";
                root.Value = systopo.Id;

                int ver = 1;
                // showEvts is reloaded here, so a rebuild started from btnClient_Click has current
                // settings even though OnLoad only loads them on the first request.
                this.showEvts = client.GetUserTopoEventSetting(out ver, CommonMethods.UserID);
                // A null Events list is replaced before AddRange and Intersect run on it below.
                if (systopo.Events == null)
                {
                    systopo.Events = new List<int>();
                }
                if (systopo.Children != null && systopo.Children.Any())
                {
                    foreach (var t in systopo.Children)
                    {
                        if (t.Events == null)
                        {
                            t.Events = new List<int>();
                        }
                        TreeNode treeNode = new TreeNode();
                        treeNode.Text = t.Name;
                        treeNode.Value = t.Id;
                        // Second-level nodes do not post back when clicked; only the root and the
                        // leaves can raise SysTopoTree_SelectedNodeChanged.
                        treeNode.SelectAction = TreeNodeSelectAction.None;
                        treeNode.ToolTip = t.Name + "(" + t.IP + ")";
                        if (t.Children != null && t.Children.Any())
                        {
                            foreach (var tg in t.Children)
                            {
                                if (tg.Events == null)
                                {
                                    tg.Events = new List<int>();
                                }
                                var treenode = new TreeNode();
                                // A leaf whose name is the literal "Unknown" shows the localized
                                // unknown text and gets no tooltip.
                                if (tg.Name == "Unknown")
                                {
                                    treenode.Text = Resources.Messages.Global_Unknown;
                                    treenode.Value = tg.Id;
                                }
                                else
                                {
                                    // A leaf with an empty name shows its IP instead.
                                    treenode.Text = tg.Name == string.Empty ? tg.IP : tg.Name;
                                    treenode.Value = tg.Id;
                                    treenode.ToolTip = tg.Name + "(" + tg.IP + ")";
                                }
                                // The leaf's own icon uses only its own events, but they are also
                                // added to the parent so the parent's icon reflects all of its
                                // leaves.
                                t.Events.AddRange(tg.Events);
                                var keys = tg.Events.Intersect(showEvts).ToList();
                                treenode.ImageUrl = CommonMethods.GetEvtImgUrl(keys);

                                treeNode.ChildNodes.Add(treenode);
                            }
                        }
                        // Deduplicating keeps the root from receiving repeated ids when several
                        // children report the same event.
                        if (t.Events.Any())
                        {
                            t.Events = t.Events.Distinct().ToList();
                        }
                        var eventIds = t.Events.Intersect(this.showEvts).ToList();
                        treeNode.ImageUrl = CommonMethods.GetEvtImgUrl(eventIds);
                        systopo.Events.AddRange(t.Events);
                        root.ChildNodes.Add(treeNode);
                    }
                }
                if (systopo.Events.Any())
                {
                    systopo.Events = systopo.Events.Distinct().ToList();
                }
                var eve = systopo.Events.Intersect(this.showEvts).ToList();
                root.ImageUrl = CommonMethods.GetEvtImgUrl(eve);
                SysTopoTree.Nodes.Add(root);
                // The tree is shown fully expanded after each build.
                SysTopoTree.ExpandDepth = 3;
                SysTopoTree.ExpandAll();
            }
        }

        /// <summary>
        /// 初始化自定义拓扑树
        /// </summary>
        /// <param name="notSearch">是否在搜索时的条件</param>
        private void GetCusTopoTree(bool notSearch = true)
        {
            // pageCount only receives the out value from GetToposOfUser and is not read.
            int pageCount = 0;
            this.cusTopoSearch = new SearchHelper();
            this.cusTopoSearch.BlurSearchFileds = new List<string>() { "Name" };
            this.cusTopoSearch.BlurSearchValue = SearchCtrlTopo.CurrSearchValue;

            // Non-empty search text forces the search-style script even when the caller used the
            // default. A plain refresh during an active search therefore keeps the search
            // highlighting.
            if (!string.IsNullOrEmpty(SearchCtrlTopo.CurrSearchValue))
            {
                notSearch = false;
            }
            var cuslist = client.GetToposOfUser(out pageCount, -1, -1, CommonMethods.UserGroupID, this.cusTopoSearch) ?? new List<TopoCanvasView>();

            int version = 1;
            // showEvts must be loaded before DataBind, because DataListCusTopo_ItemDataBound
            // intersects each topology's events with it.
            this.showEvts = this.client.GetUserTopoEventSetting(out version, CommonMethods.UserID);
            DataListCusTopo.DataSource = cuslist;
            DataListCusTopo.DataBind();

            string showCurr = string.Empty;//showCurr 当前 是否展示自定义拓扑
            // ShowCurrentItem() is used for a plain listing and ShowCurrentItemBg() when a search
            // is active.
            if (notSearch)
            {
                showCurr = "ShowCurrentItem();";
            }
            else
            {
                showCurr = "ShowCurrentItemBg();";
            }
            // Drag handling for the list items is registered again after every rebind, together
            // with the highlight script chosen above.
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("listItmeDrag(topoItemDrapStart,topoItemDrapUpdate);{0};", showCurr), true);
        }


        /// <summary>
        /// Resets the device-change search. The helper is set to null, sorting is reset to the Name
        /// default, and SetNoSearchSortValue then rebuilds the helper by ref from that default, so
        /// later fetches sort without a text filter. The steps run in this order so the helper is
        /// rebuilt from the new default sort.
        /// </summary>
        private void ComselAddDevs_SeachValueClear()
        {
            this.searchAddDev = null;
            SearchCtrlAddDevs.SearchValue = string.Empty;
            SearchCtrlAddDevs.SetSearchAndCloseVisibleStatus(false, false);
            CommonMethods.ClearGridSortValue(EditTopoNodeGrid);
            CommonMethods.SetGridSortDefaultValue(EditTopoNodeGrid, "Name", true);
            CommonMethods.SetNoSearchSortValue(EditTopoNodeGrid, ref this.searchAddDev);
        }

        /// <summary>
        /// Same reset for the create-wizard grid: drops the helper, hides the search and close
        /// buttons, restores the Name sort and rebuilds the helper from it.
        /// </summary>
        private void ComselCreate_SeachValueClear()
        {
            this.searchCreateDev = null;
            SearchCtrlTopoCreateDevs.SetSearchAndCloseVisibleStatus(false, false);
            SearchCtrlTopoCreateDevs.SearchValue = string.Empty;
            CommonMethods.ClearGridSortValue(GridTopoManCreate);
            CommonMethods.SetGridSortDefaultValue(GridTopoManCreate, "Name", true);
            CommonMethods.SetNoSearchSortValue(GridTopoManCreate, ref this.searchCreateDev);
        }

        /// <summary>
        /// 通过CommonSelector控件获得当前选中的设备，用作创建拓扑时的处理
        /// </summary>
        /// <returns>返回当前选中设备的ID列表</returns>
        public List<string> GetSelectedIDs()
        {
            return ComselCreate.GetSelectedIDs();
        }


        /// <summary>
        /// Paging callback for ComselCreate in all-devices mode. It returns one page of the group's
        /// devices filtered by searchCreateDev, and an empty list when the client returns null.
        /// </summary>
        private object GetAllDevices(int pageSize, int pageIndex, out int pageCount)
        {
            return client.GetTopoDeviceByUsrGrpIdExcept(out pageCount, CommonMethods.UserGroupID, pageIndex, pageSize,
                                                        null, searchCreateDev) ?? new List<TopoDevice>();
        }

        /// <summary>
        /// Paging callback for ComselCreate in selected mode. Only the ticked device ids are
        /// fetched, with the same search and sort; pageCount is taken from the client call.
        /// </summary>
        private object GetSeletedCreateDevices(int pageSize, int pageIndex, out int pageCount)
        {
            pageCount = 1;
            List<string> selectedDeviceIDs = ComselCreate.GetSelectedIDs();
            return client.GetSelectedTopoDevice(out pageCount, CommonMethods.UserGroupID, pageIndex, pageSize,
                                                selectedDeviceIDs, searchCreateDev) ?? new List<TopoDevice>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// 创建拓扑页面的第几步
        /// </summary>
        public string Step
        {
            // Reads HidStep, which the client scripts set through setStepVal('first') and
            // setStepVal('second').
            get { return HidStep.Value; }
        }

        #endregion

        #region 事件

        /// <summary>
        /// Moves a grid's header into a thead section with accessible header cells. Grids that
        /// render no header row are left unchanged.
        /// </summary>
        protected void Grid_PreRender(object sender, EventArgs e)
        {
            GridView gridView = sender as GridView;
            if (gridView != null && gridView.HeaderRow != null)
            {
                gridView.UseAccessibleHeader = true;
                gridView.HeaderRow.TableSection = TableRowSection.TableHeader;
            }
        }

        protected void GridTopoManCreate_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            var row = e.Row;
            if (row.RowType == DataControlRowType.Header)
            {
                // The device-type column is found in the header row, either by the ProductName
                // sort expression or by the localized device-type header text. The data rows bound
                // after the header use that position.
                index = (sender as GridView).Columns.Cast<DataControlField>().ToList().FindIndex(t => (!string.IsNullOrEmpty(t.SortExpression) && t.SortExpression.Equals("ProductName")) || !string.IsNullOrEmpty(t.HeaderText) && t.HeaderText.Equals(Resources.Messages.Global_DHeader_DeviceType));
            }
            else if (row.RowType == DataControlRowType.DataRow)
            {
                TopoDevice td = row.DataItem as TopoDevice;
                Label devGroup = row.FindControl("LabDevGroup") as Label;
                Label mgr = row.FindControl("LabMgr") as Label;
                // Replaces the bound product name with the device-type text from GetDevType, which
                // also takes the IsCustom flag into account.
                row.Cells[index].Text = CommonMethods.GetDevType(td.ProductName, td.IsCustom);
                mgr.Text = td.Managed ? Resources.Messages.Global_Yes : Resources.Messages.Global_No;
                // The group cell shows GetFormatedGroupsContent's formatting of the device's
                // groups, which also receives the device id.
                devGroup.Text = CommonMethods.GetFormatedGroupsContent(td.DeviceGroup, td._id);
            }
        }

        protected void GridLinkedDevices_Sorting(object sender, GridViewSortEventArgs e)
        {
        }

        protected void EditTopoNodeGrid_Sorting(object sender, GridViewSortEventArgs e)
        {
            // Stores the new sort in searchAddDev before rebinding, so the fetch callbacks sort by
            // the clicked column.
            CommonMethods.SetGridSortingValue(EditTopoNodeGrid, ref this.searchAddDev, e);
            ComselAddDevs.BindData(true);
        }

        protected void GridTopoManCreate_Sorting(object sender, GridViewSortEventArgs e)
        {
            // Stores the new sort in searchCreateDev, then rebinds ComselCreate with it.
            CommonMethods.SetGridSortingValue(GridTopoManCreate, ref this.searchCreateDev, e);
            ComselCreate.BindData(true);
        }

        /// <summary>
        /// Fills each custom-topology item; header, footer and separator items are skipped. The
        /// name is HTML-encoded into its label, and name, description, dock and center id are
        /// passed to the client hover and edit scripts. The event icon is shown only when the
        /// topology has events whose intersection with showEvts yields a non-empty image URL.
        /// </summary>
        protected void DataListCusTopo_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            DataListItem dataListItem = e.Item;
            if (dataListItem.ItemType == ListItemType.Item || dataListItem.ItemType == ListItemType.AlternatingItem)
            {
                TopoCanvasView topoItem = dataListItem.DataItem as TopoCanvasView;
                Literal lblName = dataListItem.FindControl("lblName") as Literal;
                lblName.Text = string.Format("<label class='topoNameEc'>{0}</label>", HttpUtility.HtmlEncode(CommonMethods.ShowNullText(topoItem.Name)));
                Literal lblId = dataListItem.FindControl("lblId") as Literal;
                lblId.Text = string.Format("<label class='lblTopoId'>{0}</label>", topoItem._id);
                var img = dataListItem.FindControl("topoEvents") as Image;
                HtmlGenericControl itemMouseovObj = dataListItem.FindControl("itemMouseoverObj") as HtmlGenericControl;
                HyperLink itemActionA = dataListItem.FindControl("itemActionL") as HyperLink;

                string itmName = topoItem.Name;
                string itmDesc = topoItem.Description;

                // Name and description go through FormatMsgForJson because they are placed inside
                // single-quoted JavaScript string arguments.
                itemMouseovObj.Attributes["onmouseover"] = string.Format("ShowTopoInfo(this,'{0}','{1}');return false;", CommonMethods.FormatMsgForJson(itmName, false), CommonMethods.FormatMsgForJson(itmDesc, false));
                itemActionA.Attributes["onclick"] = string.Format("stopPP(arguments[0]);showItemEditAL('{0}','{1}','{2}','{3}','{4}',this);", topoItem._id, CommonMethods.FormatMsgForJson(itmName, false), CommonMethods.FormatMsgForJson(itmDesc, false), topoItem.Dock, topoItem.CenterId);

                if (topoItem.Events != null && topoItem.Events.Any())
                {
                    string imgurl = CommonMethods.GetEvtImgUrl(topoItem.Events.Intersect(this.showEvts).ToList());
                    if (!string.IsNullOrEmpty(imgurl) && img != null)
                    {
                        img.Visible = true;
                        img.ImageUrl = imgurl;
                    }
                    else
                    {
                        img.Visible = false;
                    }
                }
                else
                {
                    img.Visible = false;
                }

            }
        }

        /// <summary>
        /// Advances the wizard to the second step. The display-center picker's search is cleared
        /// and its data rebound through the delegate OnLoad chose for the current mode.
        /// </summary>
        protected void LBtnNext_Click(object sender, EventArgs e)
        {
            CentralDisplaySelect.ClearSearch();
            CentralDisplaySelect.BindSingleDevData();
            ScriptManager.RegisterStartupScript(LBtnNext, LBtnNext.GetType(), CommonMethods.GetUniqueScriptName(),
                string.Format("creTopoNext();setStepVal('second');"), true);
        }

        /// <summary>
        /// Opens the create dialog in its default state: auto mode, star layout, no ticked devices,
        /// cleared search and sort, an empty linked-device grid and no center switch. The dialog
        /// reuses the same server controls every time, so each one is reset here.
        /// </summary>
        protected void LbtnTopoCreate_Click(object sender, EventArgs e)
        {
            PalManCreate.Visible = false;
            PalAutoCreate.Visible = true;
            RbtnAuto.Checked = true;
            RbtnMan.Checked = false;
            RbtnStar.Checked = true;
            RbtnTree.Checked = false;
            ComselCreate.HiddenValue = string.Empty;
            searchCreateDev = null;
            SearchCtrlTopoCreateDevs.SearchValue = string.Empty;
            CommonMethods.ClearGridSortValue(GridTopoManCreate);
            CommonMethods.SetGridSortDefaultValue(GridTopoManCreate, "Name", true);
            SearchCtrlTopoCreateDevs.SetSearchAndCloseVisibleStatus(false, false);
            CentralSwitchSelect.ClearSearch();
            CentralSwitchSelect.BindSingleDevData();
            ComselCreate.BindData(false);
            GridLinkedDevices.DataSource = new List<TopoDevice>();
            GridLinkedDevices.DataBind();
            CentralSwitchSelect.SelectedDevId = "";
            LabChoosedDevName.Text = Resources.Messages.ContentSingleSelect_chooseOneItem;
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), "setStepVal('first');clearDialogCon();subWindowShow('TopoCreate',DUI.lang.CusDashboard.CreateNewTopology,'','topoRightFresh();');", true);
        }


        /// <summary>
        /// Creates the topology from the wizard fields. In auto mode the device ids come from
        /// ViewState["autoIDs"], stored by the last AnalysisDevs call; in manual mode they come
        /// from ComselCreate. Afterwards the stored ids are cleared, the custom list is rebuilt,
        /// and the client closes the dialog, shows a success message and highlights the new item by
        /// name.
        /// </summary>
        protected void LbtnSaveTopo_Click(object sender, EventArgs e)
        {
            var t = new TopoCanvas();
            t.Name = TxtTopoName.Text;
            // A center id is set only when CkSystemDefault is unchecked; an empty picker selection
            // becomes an empty string.
            if (!CkSystemDefault.Checked)
            {
                t.CenterId = string.IsNullOrEmpty(CentralDisplaySelect.SelectedDevId) ? string.Empty : CentralDisplaySelect.SelectedDevId;
            }
            t.Description = TxtTopoDec.Text;
            t.UsrGrpId = CommonMethods.UserGroupID;
            t.Auto = RbtnAuto.Checked;
            // RbtnStar maps to DockStyle.Start; any other choice maps to DockStyle.Tree.
            if (RbtnStar.Checked)
            {
                t.Dock = DockStyle.Start;
            }
            else
            {
                t.Dock = DockStyle.Tree;
            }
            t.Hop = Convert.ToInt32(DDListHops.SelectedValue);
            client.CreateTopo(t, RbtnAuto.Checked ? (ViewState["autoIDs"] as List<string>) : this.GetSelectedIDs(), CommonMethods.GetUserContext());
            ViewState["autoIDs"] = null;
            GetCusTopoTree();
            ScriptManager.RegisterStartupScript(LbtnSaveTopo, LbtnSaveTopo.GetType(),
                                                CommonMethods.GetUniqueScriptName(),
                                                string.Format("subWindowHide();  topoRightFresh(); ShowMsg(DUI.lang.Message.CreateSuccess, '', 'notice'); ShowNewItem('{0}');", CommonMethods.FormatMsgForJson(t.Name, false)),
                                                true);
        }


        /// <summary>
        /// Runs the auto-topology preview for the chosen center switch and hop count.
        /// </summary>
        protected void LbBtnAnalysis_Click(object sender, System.EventArgs e)
        {
            AnalysisDevs();
        }

        /// <summary>
        /// Opens the display-style dialog with the edit picker's search cleared and its data
        /// rebound from the node ids in HidTopoNodesDevIds.
        /// </summary>
        protected void ImgBtnChangeDisplay_Click(object sender, EventArgs e)
        {
            CentralDisplaySelectEdit.ClearSearch();
            CentralDisplaySelectEdit.BindSingleDevData();
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), "subWindowShow('topoDisplayStyle', DUI.lang.Global.DisplayType); setDevIdCk();", true);
        }

        /// <summary>
        /// Switching to manual mode puts the selector back in all-devices view and rebinds it, so
        /// the full device list is shown.
        /// </summary>
        protected void RbtnAuto_checked(object sender, EventArgs e)
        {
            if (RbtnAuto.Checked)
            {
                PalManCreate.Visible = false;
                PalAutoCreate.Visible = true;
            }
            else
            {
                PalAutoCreate.Visible = false;
                PalManCreate.Visible = true;
                ComselCreate.SelectMode = SelectMode.All;
                ComselCreate.BindData(false);
            }
        }

        protected void SysTopoTree_SelectedNodeChanged(object sender, EventArgs e)
        {
            // Unselecting the node below raises this event again (Mono), with no node selected.
            if (SysTopoTree.SelectedNode == null)
            {
                return;
            }
            // The node's value and text are JavaScript-string-encoded because they are placed
            // inside single-quoted script arguments.
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("ChgSysTopoItem('{0}','{1}');", HttpUtility.JavaScriptStringEncode(SysTopoTree.SelectedValue), HttpUtility.JavaScriptStringEncode(SysTopoTree.SelectedNode.Text)), true);
            // The node is deselected so that clicking the same node again raises this event again.
            this.SysTopoTree.SelectedNode.Selected = false;
        }

        protected void SearchCtrlTopoCreateDevs_Search(object sender, EventArgs e)
        {
            // Rebinds the create-wizard device selector using the current search state in
            // searchCreateDev.
            ComselCreate.BindData(false);
        }

        protected void SearchCtrlAddDevs_Search(object sender, EventArgs e)
        {
            // Rebinds the device-change selector using the current search state in searchAddDev.
            ComselAddDevs.BindData(false);
        }

        protected void SearchCtrlTopo_Search(object sender, EventArgs e)
        {

            // __EVENTTARGET holds the posting control's UniqueID with '$' separators. Replacing
            // '$' with '_' lets it be compared with client-side ids, so "a$b$c" becomes "a_b_c".
            string target = Request.Form[Constant.__EVENTTARGET];
            if (!string.IsNullOrEmpty(target))
            {
                target = target.Replace("$", "_");
                // 如果刷新页面是由上面的搜索按钮触发的
                if (target.Equals(SearchCtrlTopo.SearchBtnID))
                {
                    SearchCtrlTopo.Visible = true;
                }

                if (!target.Equals(SearchCtrlTopo.ClearBtnID))
                {
                    this.cusTopoSearch = new SearchHelper();
                    this.cusTopoSearch.BlurSearchFileds = new List<string>() { "Name" };
                    this.cusTopoSearch.BlurSearchValue = SearchCtrlTopo.CurrSearchValue;
                }
            }
            // false selects the search-style highlight script in GetCusTopoTree.
            GetCusTopoTree(false);
        }

        /// <summary>
        /// Paging callback for ComselAddDevs in all-devices mode, filtered and sorted by
        /// searchAddDev.
        /// </summary>
        private object GetExceptDevices(int pageSize, int pageIndex, out int pageCount)
        {
            return client.GetTopoDeviceByUsrGrpIdExcept(out pageCount, CommonMethods.UserGroupID, pageIndex, pageSize,
                                                        null, searchAddDev) ?? new List<TopoDevice>();
        }

        /// <summary>
        /// Paging callback for ComselAddDevs in selected mode; only the ticked ids are fetched,
        /// with the same search state.
        /// </summary>
        private object GetSeletedExceptDevices(int pageSize, int pageIndex, out int pageCount)
        {
            pageCount = 1;
            List<string> selectedDeviceIDs = ComselAddDevs.GetSelectedIDs();
            return client.GetSelectedTopoDevice(out pageCount, CommonMethods.UserGroupID, pageIndex, pageSize,
                                                selectedDeviceIDs, searchAddDev) ?? new List<TopoDevice>();
        }

        private string GetNodeName(RennoNor.MitaLix.CoreServerWeb.DeviceManager.SelectedDevice dev)
        {
            if (dev != null)
            {
                return string.IsNullOrEmpty(dev.Name) ? dev.IP : string.Format("({0}){1}", dev.Name, dev.IP);
            }
            else
            {
                return "test";
            }
        }
        #endregion

        /// <summary>
        /// Dispatches client-triggered postbacks by HFAction. "Tip" picks a tooltip loader by
        /// HFType, and HFID carries the item id. The Fresh actions rebuild one or both topology
        /// lists, and "DeviceBind" opens the device-change dialog.
        /// </summary>
        protected void btnClient_Click(object sender, EventArgs e)
        {
            if (HFAction.Value == "Tip")
            {
                switch (HFType.Value)
                {
                    case "device":
                        ShowDevTip();
                        break;
                    case "line":
                        ShowLineTip();
                        break;
                    case "probe":
                        ShowProbeTip();
                        break;
                    case "clound":
                        ShowSubnetTip();
                        break;
                    case "core":
                        ShowCoreTip();
                        break;
                    default:
                        break;
                }
            }
            else if (HFAction.Value == "FreshCusTopoList")
            {
                GetCusTopoTree();
                var arg = Request.Form[Constant.__EVENTARGUMENT];
                // When the refresh came from a tab change, the client also runs
                // selectCusTopoAction().
                if (!string.IsNullOrEmpty(arg) && arg.Equals("ChgTab"))
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), "selectCusTopoAction();", true);
                }
            }
            else if (HFAction.Value == "FreshSysTopoList")
            {
                // GetSysTopoTree adds a new root each time, so the existing nodes are cleared
                // first to avoid showing the tree twice.
                SysTopoTree.Nodes.Clear();
                this.GetSysTopoTree();
            }
            else if (HFAction.Value == "FreshTopoList")
            {
                GetCusTopoTree();
                SysTopoTree.Nodes.Clear();
                this.GetSysTopoTree();
            }

            else if (HFAction.Value == "DeviceBind")
            {
                // Loads the topology's node ids from HFTopoNodes into the selector and shows only
                // those ticked devices. The search text and sort are reset before the dialog
                // opens.
                ComselAddDevs.SetSelectedIds(HFTopoNodes.Value);
                ComselAddDevs.SelectMode = SelectMode.Selected;
                SearchCtrlAddDevs.SearchValue = string.Empty;
                SearchCtrlAddDevs.SetSearchAndCloseVisibleStatus(false, false);
                CommonMethods.ClearGridSortValue(EditTopoNodeGrid);
                // The filter fields on the existing helper are blanked rather than the helper
                // being replaced.
                this.searchAddDev.BlurSearchFileds = null;
                this.searchAddDev.BlurSearchValue = string.Empty;
                CommonMethods.SetGridSortDefaultValue(EditTopoNodeGrid, "Name", true);
                ComselAddDevs.BindData(false);
                ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), "subWindowShow('deviceChange', DUI.lang.Global.DeviceChange);", true);
            }
        }


        /// <summary>
        /// Fills the link tooltip. Bandwidth values above 100000 are divided by 1000000; the result
        /// is then shown as M below 1000 and divided by 1000 as G otherwise. For example,
        /// 10000000000 becomes 10000 and then "10G", while 100000000 becomes "100M". For LACP links
        /// the member-line count is prefixed, as in "4 X 1G".
        /// </summary>
        private void ShowLineTip()
        {
            var line = client.GetTopoLineDesp(HFID.Value);
            if (line != null)
            {
                if (line.BandWidth <= 0)
                {
                    lbcBandwidth.Text = "-";
                }
                if (line.BandWidth > 100000)
                {
                    line.BandWidth = line.BandWidth / 1000000;
                }
                if (line.LACP)
                {
                    if (line.BandWidth < 1000)
                    {
                        lbcBandwidth.Text = string.Format("{0} X {1}M", line.LACPLineCount, line.BandWidth);
                    }
                    else if (line.BandWidth >= 1000)
                    {
                        lbcBandwidth.Text = string.Format("{0} X {1}G", line.LACPLineCount, line.BandWidth / 1000);
                    }
                }
                else
                {
                    if (line.BandWidth < 1000)
                    {
                        lbcBandwidth.Text = string.Format("{0}M", line.BandWidth);
                    }
                    else if (line.BandWidth >= 1000)
                    {
                        lbcBandwidth.Text = string.Format("{0}G", line.BandWidth / 1000);
                    }
                }

                var dev1 = client.GetDeviceById(line.Source);
                if (dev1 != null)
                {
                    dev1Name.Text = CommonMethods.ShowNullText(dev1.DeviceName);
                    dev1IP.Text = dev1.IP;
                }
                // A group number is shown only for LACP links with a positive group number;
                // otherwise "-" is shown.
                if (line.LACP && line.SourceGroup > 0)
                {
                    dev1Group.Text = line.SourceGroup.ToString();
                }
                else
                {
                    dev1Group.Text = "-";
                }
                if (line.SourcePort != null && line.SourcePort.Any())
                {
                    // Port names are the values of the SourcePort dictionary, joined with ";".
                    dev1Port.Text = string.Join(";", line.SourcePort.Values.ToList());
                }
                else
                {
                    dev1Port.Text = "";
                }

                var dev2 = client.GetDeviceById(line.Object);
                if (dev2 != null)
                {
                    dev2Name.Text = CommonMethods.ShowNullText(dev2.DeviceName);
                    dev2IP.Text = dev2.IP;
                }
                if (line.LACP && line.ObjectGroup > 0)
                {
                    dev2Group.Text = line.ObjectGroup.ToString();
                }
                else
                {
                    dev2Group.Text = "-";
                }
                if (line.ObjectPort != null && line.ObjectPort.Any())
                {
                    dev2Port.Text = string.Join(";", line.ObjectPort.Values.ToList());
                }
                else
                {
                    dev2Port.Text = "";
                }

                // Receive and transmit traffic are formatted by GetDynamicTfcValueString and shown
                // as "RX bps / TX bps".
                lbcRunoff.Text = string.Format("{0}bps / {1}bps", CommonMethods.GetDynamicTfcValueString(line.RX, true),
                    CommonMethods.GetDynamicTfcValueString(line.TX, true));
                // DateTime.MinValue means no update time was recorded, so the label is left blank.
                if (line.UpdateTime == DateTime.MinValue)
                {
                    lbcUpdate.Text = "";
                }
                else
                {
                    lbcUpdate.Text = line.UpdateTime.ToString("yyyy-MM-dd HH:mm:ss");
                }
            }
            // The client step runs even when the link was not found; it then gets "Common" instead
            // of "LACP".
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(),
                string.Format("showLineTipStep2('{0}');", line != null && line.LACP ? "LACP" : "Common"), true);
        }

        /// <summary>
        /// Fills the device tooltip. Events of levels 1, 2 and 3 are fetched, at most the first
        /// five are shown, and the events title and more-info link are hidden when there are none.
        /// </summary>
        private void ShowDevTip()
        {
            List<EventDetail> events = client.GetEventsOfDeviceByEventLevel(new List<int>() { 1, 2, 3 }, HFID.Value, CommonMethods.UserGroupID);
            if (events == null)
            {
                events = new List<EventDetail>();
            }
            deviceEventTitle.Visible = events.Any();
            deviceMoreInfo.Visible = events.Any();
            // The id is URL-escaped for the query string, then JavaScript-string-encoded because
            // the URL is placed inside a script.
            deviceMoreInfo.OnClientClick = "location.href='EventView.aspx?did=" + HttpUtility.JavaScriptStringEncode(Uri.EscapeDataString(HFID.Value)) + "';return false;";
            GridEvent.DataSource = events.Take(5);
            GridEvent.DataBind();

            var dev = client.GetDeviceById(HFID.Value);
            if (dev != null)
            {
                lbcMAC.Text = dev.MAC;
                lbcModel.Text = string.IsNullOrEmpty(dev.Module) ? Resources.Messages.Global_NullText : dev.Module;
                // Device type: unidentified devices show the unknown status; custom devices get
                // their class from a separate lookup by id; all other devices use their own
                // DevL1Class.
                lbcDevType.Text = dev.Identified ? dev.IsCustom ? client.GetDevL1ClassByDevId(dev._id) : dev.DevL1Class : Resources.Messages.Global_Status_Unknown;
                lbcIP.Text = dev.IP;
                lbcDevName.Text = CommonMethods.ShowNullText(dev.DeviceName);
            }
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), "showDeviceTipStep2();", true);
        }

        protected void GridEvent_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow gridRow = e.Row;
            if (gridRow.RowType == DataControlRowType.DataRow)
            {
                EventDetail view = e.Row.DataItem as EventDetail;
                Image eventLevel = e.Row.FindControl("ImgEvent") as Image;

                // The third cell shows the text that GetTransferMsg builds for the event, and the
                // image shows its level.
                gridRow.Cells[2].Text = CommonMethods.GetTransferMsg(view);
                CommonMethods.SetEventImgStatus(view.EventLevel, eventLevel);
            }
        }

        private void ShowProbeTip()
        {
            // HFID holds a probe serial number here, which is first resolved to the probe id; if
            // it cannot be resolved, only the client step runs.
            string probeId = client.GetProbeIdBySN(HFID.Value);
            if (!string.IsNullOrEmpty(probeId))
            {
                var probe = client.GetProbeInfoById(probeId);
                if (probe != null)
                {
                    lbcProbeIP.Text = probe.IP;
                    lbcProbeMac.Text = probe.MAC;
                    lbcProbeName.Text = probe.Name;
                    // Up to five recent events of the probe are fetched, using its PBSN and the
                    // user group.
                    var events = client.GetProbeLatelyEvent(probe.PBSN, CommonMethods.UserGroupID, 5);
                    probeEventGrid.DataSource = events;
                    probeEventGrid.DataBind();
                    probeEventTitle.Visible = events.Any();
                    probeMoreInfo.Visible = events.Any();
                    probeMoreInfo.OnClientClick = "location.href='EventView.aspx?status=sys&pbsn=" + HttpUtility.JavaScriptStringEncode(Uri.EscapeDataString(HFID.Value)) + "';return false;";
                }
            }
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), "showProbeTipStep2();", true);
        }

        protected void probeEventGrid_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow gridRow = e.Row;
            if (gridRow.RowType == DataControlRowType.DataRow)
            {
                var probeEvent = e.Row.DataItem as DeviceEventView;
                // The third cell shows GetSystemEvtCultureMsg's localized text for the system
                // event.
                gridRow.Cells[2].Text = CommonMethods.GetSystemEvtCultureMsg(probeEvent);
            }
        }

        private void ShowSubnetTip()
        {
            // The labels and event list are reset first, so an empty id shows blank details and an
            // empty grid instead of the previous tip's data.
            List<EventDetailView> subnetEvents = new List<EventDetailView>();
            lbcAlias.Text = "";
            lbcPara.Text = "";
            if (!string.IsNullOrEmpty(HFID.Value))
            {
                // Ids starting with "u_" are shown as an unknown subnet without looking up
                // discovery parameters.
                if (HFID.Value.IndexOf("u_") == 0)
                {
                    lbcAlias.Text = "Unknown";
                    lbcPara.Text = "";
                }
                else
                {
                    var sp = client.GetDiscoverPara(HFID.Value);
                    if (sp != null)
                    {
                        lbcAlias.Text = sp.Name;
                        lbcPara.Text = sp.IPPara;
                    }
                }
                // Events of levels 1, 2 and 3 are fetched for any non-empty id, limited to five,
                // with a null result treated as empty.
                subnetEvents = client.GetEventsOfSubnetByEventLevel(new List<int>() { 1, 2, 3 }, HFID.Value, CommonMethods.UserGroupID, 5);
                if (subnetEvents == null)
                {
                    subnetEvents = new List<EventDetailView>();
                }
            }
            subnetEventGrid.DataSource = subnetEvents;
            subnetEventGrid.DataBind();
            cloundEventTitle.Visible = subnetEvents.Any();
            cloundMoreInfo.Visible = subnetEvents.Any();
            cloundMoreInfo.OnClientClick = "location.href='EventView.aspx?subnetId=" + HttpUtility.JavaScriptStringEncode(Uri.EscapeDataString(HFID.Value)) + "';return false;";
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), "showCloundTipStep2();", true);
        }

        protected void subnetEventGrid_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow gridRow = e.Row;
            if (gridRow.RowType == DataControlRowType.DataRow)
            {
                var subnetEvent = e.Row.DataItem as EventDetailView;
                HyperLink deviceIP = e.Row.FindControl("LinkToDevInfo") as HyperLink;
                Image deviceLevel = e.Row.FindControl("ImgEvent") as Image;
                // Each row shows the event's level image, its localized sensor message, and a link
                // to the device detail page labeled by device name and IP.
                CommonMethods.SetEventImgStatus(subnetEvent.Level, deviceLevel);
                gridRow.Cells[2].Text = CommonMethods.GetSensorEvtCultureMsg(subnetEvent.SensorType, subnetEvent.Message);
                deviceIP.ToolTip = Resources.Messages.Global_Link_DeviceDetail;
                deviceIP.Text = CommonMethods.GetFormatName(subnetEvent.DeviceName, subnetEvent.DeviceIP, true);
                // The link goes through the process page, with the monitor device-detail page and
                // the device id carried in the page parameter.
                deviceIP.NavigateUrl = string.Format("../{0}?page={1}/{2}?did={3}", Constant.ProcessPage, Constant.Monitor, Constant.Monitor_DeviceDetail, subnetEvent.DeviceId);
            }
        }

        private void ShowCoreTip()
        {
            // The core server's IP and MAC lists are bound to two DataLists; when no core info is
            // returned they are left unbound.
            var core = client.GetCoreSysInfo();
            if (core != null)
            {
                dlIP.DataSource = core.IP;
                dlIP.DataBind();
                dlMAC.DataSource = core.MAC;
                dlMAC.DataBind();
            }
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), "showCoreTipStep2();", true);
        }

        protected void dlIP_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            // A non-negative ItemIndex limits this to data items; header and footer items are
            // skipped. Each data item is one IP string.
            if (e.Item.ItemIndex >= 0)
            {
                Label lb = e.Item.FindControl("dlIPLabel") as Label;
                if (lb != null)
                {
                    lb.Text = e.Item.DataItem as string;
                }
            }
        }
        protected void dlMAC_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            // Same as for the IP list: each data item is one MAC string, written into its label
            // when the label is present.
            if (e.Item.ItemIndex >= 0)
            {
                Label lb = e.Item.FindControl("dlMACLabel") as Label;
                if (lb != null)
                {
                    lb.Text = e.Item.DataItem as string;
                }
            }
        }
    }
}
