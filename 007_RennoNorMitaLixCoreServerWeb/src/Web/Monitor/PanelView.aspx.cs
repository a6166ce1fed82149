/*
 * Server-side code for a page that lists a user group's panel views, shows the racks and devices
 * of the selected one, and lets users create panels, add racks, add devices to a rack, choose
 * which event types are flagged, and open an enlarged view of one device with its port links. The
 * current panel id is kept in ViewState["pid"]. LoadPanelViews fills the panel list and can pick
 * the current panel, and LoadPanelViewContent then draws racks, devices and the status bar for
 * that id, so the former runs first whenever the selection changes. Much of the visible behaviour
 * comes from startup scripts registered through ScriptManager. Click handlers read the hidden
 * fields HidPid, HidRid and hidDevid, which the client fills in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using CommonTools;
using RennoNor.MitaLix.CoreServerWeb.Web.Select;
using YYControls;
using RennoNor.MitaLix.CoreServerWeb.AbstractDevices.DevicePanel;
using Resources;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Monitor
{
    public partial class PanelView : BasePage
    {
        #region Field
        /// <summary>
        /// 最大设备数
        /// </summary>
        private const int MaxDevCount = 160;
        /// <summary>
        /// Taken from DataPool for each page instance; every read and write of panels, racks,
        /// devices and settings on this page goes through it.
        /// </summary>
        DeviceManagerClient client = DataPool.DevClient;
        /// <summary>
        /// search filters the panel list by name and searchPort carries the port grid's sort; as
        /// page fields they start out null on each request unless a handler sets them.
        /// </summary>
        SearchHelper search, searchPort;
        /// <summary>
        /// Event type codes the current user chose to flag; reloaded in OnLoad on every request and
        /// read by the item bindings to decide which event icons appear.
        /// </summary>
        List<int> showEvts;
        #endregion

        #region Life Cycle
        /// <summary>
        /// 加载控件信息
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // The device selector is initialised on every request, postbacks included, so that its
            // paging callbacks stay wired to GetAllAddDevs and GetSelectedAddDevs.
            base.OnLoad(e);
            DevSelAdd.Initialize(false, SelectMode.All, GetAllAddDevs, GetSelectedAddDevs, false, true, false);
            string script = string.Empty;
            // Loaded before any binding so that DlistPView_ItemDataBound and
            // DlistPVDetai_ItemDataBound can intersect device events with it.
            showEvts = client.GetUserPanelEventSetting(CommonMethods.UserID);
            if (!IsPostBack)
            {
                Title = Messages.Site_PanelView_title;
                // Runs before the pid check so that a valid pid in the query string can overwrite
                // the default panel that LoadPanelViews stored in ViewState["pid"].
                LoadPanelViews();
                if (!string.IsNullOrEmpty(Request["pid"]))//从监控列表、地图页面点击跳转到此页面，查看对应的panelview
                {
                    //上次查看或者默认面板
                    string pcvId = Request["pid"];
                    // An unknown pid leaves the default panel in place, and script stays empty, so
                    // no second setPanelInfo call is emitted.
                    var current = client.GetPanelCanvasById(pcvId);
                    if (current != null)
                    {
                        ViewState["pid"] = pcvId;
                        // The resulting call is only placed into the second authorization
                        // callback's script below; on postbacks script stays empty and that slot
                        // yields a bare semicolon.
                        script = string.Format("setPanelInfo('{0}','{1}',true);",
                        CommonMethods.ShowNullText(CommonMethods.FormatMsgForJson(current.Name, false), null, null, true),
                        CommonMethods.ShowNullText(CommonMethods.FormatMsgForJson(current.Description, false), null, null, true));
                    }
                }

                //事件
                CkboxEvtList.ClearSelection();
                // Restores the saved event choice into the checkbox list; each saved code is
                // matched against an item value by its decimal string form.
                foreach (var evt in showEvts)
                {
                    CkboxEvtList.Items.FindByValue(string.Format("{0}", evt)).Selected = true;
                }
                // Uses the panel id resolved above, so it comes after both LoadPanelViews and the
                // pid override.
                LoadPanelViewContent();
            }
            // Two callbacks are passed; which one runs is decided inside SetAuthorization. The
            // first hides the create, add-rack and event buttons and disables actions; the second
            // enables drag-and-drop with update handlers and rack sorting.
            CommonMethods.SetAuthorization(() =>
                {
                    // The buttons are hidden only on the first load; their Visible state is then
                    // carried by view state across postbacks.
                    if (!IsPostBack)
                    {
                        LbtnShowPVCreate.Visible = false;
                        LbtnAddRack.Visible = false;
                        LbtnToShowEvent.Visible = false;
                    }
                    ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("disableAction();listItmeDrag(null,null,true);panelDeviceStackJudge();leftBarControl('panelLeft','panelRight',$('#leftBarConBtn a')[0],'1');"), true);
                },
                () =>
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("listItmeDrag(pvDrapStart,pvDrapUpdate);panelDeviceStackJudge();PanelSortableDB();{0};leftBarControl('panelLeft','panelRight',$('#leftBarConBtn a')[0],'1');window.onload=registerRackNameEvent;", script), true);
                });
        }

        /// <summary>
        /// 获取所有添加设备列表
        /// </summary>
        private object GetAllAddDevs(int pageSize, int pageIndex, out int pageCount)
        {
            // Lists devices that can still be put on the current panel, filtered by the selector's
            // search text; a null result becomes an empty list so the selector always gets a list.
            return client.GetSupportPanelViewDevice(out pageCount, pageIndex, pageSize,
                ViewState["pid"] as String,
                 CommonMethods.UserGroupID, DevSelAdd.Search) ?? new List<SelectedDevice>();
        }

        /// <summary>
        /// 获取选中的添加设备列表
        /// </summary>
        private object GetSelectedAddDevs(int pageSize, int pageIndex, out int pageCount)
        {
            // Pages through only the devices already ticked in the selector; like GetAllAddDevs,
            // it turns a null into an empty list.
            return client.GetDevicesByIds(out pageCount, pageIndex, pageSize, DevSelAdd.GetSelectedIDs(), CommonMethods.UserGroupID, DevSelAdd.Search, false) ?? new List<SelectedDevice>();
        }

        /// <summary>
        /// 加载面板面板信息
        /// </summary>
        /// <param name="needSetInfo">是否需要设置面板信息</param>
        /// <param name="panelName">面板名称</param>
        private void LoadPanelViews(bool needSetInfo= true, string panelName="")
        {
            int pageCount = 0;
            // Fills search only when a postback came from a control other than the clear button;
            // otherwise it keeps whatever search already holds.
            SetSearchConditional(ref search);
            List<PanelCanvasView> panelCanvases = client.GetPanelCanvasOfUser(out pageCount, -1, -1, CommonMethods.UserGroupID, search);
            // Records whether the user group has any panels that match the current search.
            bool enable = panelCanvases != null && panelCanvases.Any();

            SearchCtrlPv.Visible = enable;

            // __EVENTTARGET holds the UniqueID of the control that posted back, with '$'
            // separators; swapping in '_' lets it be compared with the search control's
            // client-style button IDs.
            string beginTypeName = Request.Form["__EVENTTARGET"];
            if (!string.IsNullOrEmpty(beginTypeName))
            {
                beginTypeName = beginTypeName.Replace("$", "_");
                if (beginTypeName.Equals(SearchCtrlPv.SearchBtnID))
                {
                    // After a search that matched nothing, the search box stays visible so the
                    // user can clear the filter.
                    SearchCtrlPv.Visible = true;
                }
                else if (beginTypeName.Equals(this.SearchCtrlPv.ClearBtnID))
                {
                    // Clearing the search rebuilds the list, so the panel in HidPid is selected
                    // again on the client.
                    ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("selectPanelView('{0}');", System.Web.HttpUtility.JavaScriptStringEncode(HidPid.Value)), true);
                }
            }

            if (enable && panelCanvases.Any())
            {
                if (needSetInfo)
                {
                    // Defaults to the first panel. When panelName is given, the first panel whose
                    // Name matches exactly is used, so with duplicate names the earliest one in
                    // the list wins.
                    var firstPCViewOrDefault = panelCanvases.First();
                    if (!string.IsNullOrEmpty(panelName))
                    {                        
                        firstPCViewOrDefault = panelCanvases.Where(p => p.Name.Equals(panelName)).FirstOrDefault();
                    }
                    // Stores the chosen panel's id in ViewState["pid"], which LoadPanelViewContent
                    // reads next.
                    this.SetPanelInfo(firstPCViewOrDefault);////设置面板显示详细信息
                    //只读用户，设置页面不可删改
                    if (!CommonMethods.IsUserPrivRO)
                    {
                        ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("setEleVisibleStatus('true');"), true);
                    }
                }

                // Binding raises DlistPView_ItemDataBound for each panel.
                this.DlistPView.DataSource = panelCanvases;
                this.DlistPView.DataBind();
            }
            else
            {
                // The no-panel message is shown only on the first load or after an event setting
                // change; LbtnChangeEvt's ClientID has '_' swapped for '$' so it can be compared
                // with the posted UniqueID.
                if (!IsPostBack || (!string.IsNullOrEmpty(Request.Form["__EVENTTARGET"]) &&
                            Request.Form["__EVENTTARGET"].Equals(LbtnChangeEvt.ClientID.Replace("_", "$"))))
                {
                    // The flag tells LoadPanelViewContent to skip its add-button state script once
                    // and to clear the flag again.
                    this.ViewState["pvRegister"] = true;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("showNoPVMsg(true);"), true);
                }
            }
        }

        /// <summary>
        /// 加载面板内容
        /// </summary>
        private void LoadPanelViewContent()
        {
            // With no current panel, ViewState["pid"] is null and the id passed here is null.
            var ranks = client.GetRanksOfPanel(ViewState["pid"] as string);
            if (ranks != null && ranks.Any())
            {
                // The rack count is saved because LbtnAddRack_Click reads it as the new rack's
                // index.
                this.ViewState["count"] = ranks.Count;
                // Width is (racks + 2 - 3) * 400 px once there are two or more racks. For example,
                // 4 racks give count 6 and 1200px; a single rack gives count 3, so the script
                // widens the list to 100% instead.
                var count = (int)ViewState["count"] + 2;
                if (count > 3)
                {
                    RackListUP.Attributes["style"] = string.Format("width:{0}px", (count - 3) * 400);
                }
                else
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("$('#deviceShow #ctl00_CoreWebContent_RackListUP').css('width','100%');"), true);
                }
            }
            else
            {
                // With no racks, neither a width nor the 100% script is set.
                this.ViewState["count"] = 0;
            }

            int totalCount = 0;
            List<string> devIds = client.GetDeviceIdsByPanelCanvasId(this.ViewState["pid"] as string);
            // The flag set by LoadPanelViews means there is no panel, so the add-device state
            // check is skipped this time only.
            if (ViewState["pvRegister"] == null)
            {
                bool disable = false;
                //面板上的设备数达到160
                if (devIds != null && devIds.Count == MaxDevCount)
                {
                    disable = true;
                }
                //当前系统全部设备（包含未注册设备）算上面板已经保存的设备数-面板上的设备数不够，则不能再添加
                var devlist = client.GetSupportPanelViewDevice(out totalCount, -1, -1, ViewState["pid"] as string, CommonMethods.UserGroupID, null);
                // Also disabled when no further devices can be added; a null list leaves disable
                // unchanged.
                if (devlist != null && devlist.Count == 0)
                {
                    disable = true;
                }

                // Read-only users never get the add-device control state script.
                if (!CommonMethods.IsUserPrivRO)
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("setEleVisibleStatus('','{0}');", disable ? "true" : "false"), true);
                }
            }
            else
            {
                this.ViewState["pvRegister"] = null;
            }

            // A null rack list is bound as an empty list, and each rack raises
            // DlistRacks_ItemDataBound.
            this.DlistRacks.DataSource = ranks ?? new List<Rank>();
            this.DlistRacks.DataBind();
            //面板状态分布
            var statistical = client.GetPanelStatisticalInfo(ViewState["pid"] as string);
            // The summary bar is updated only when both the statistics and the panel view are
            // found; otherwise it keeps its earlier content.
            if (statistical != null)
            {
                var panelView = client.GetPanelViewById(ViewState["pid"] as string);
                if (panelView != null)
                    DevSmyBar1.SetDevSmyBarInfo(  panelView.Name, statistical);
            }

        }

        /// <summary>
        /// Takes dynamic because callers pass either a PanelCanvasView from the list or a
        /// PanelCanvas from GetPanelCanvasById; only _id, Name and Description are read.
        /// </summary>
        private void SetPanelInfo(dynamic pcv)
        {
            // Every later content load uses this id, so this call changes which panel the page
            // works on.
            ViewState["pid"] = pcv._id;
            ScriptManager.RegisterStartupScript(this,this.GetType(), CommonMethods.GetUniqueScriptName(),
                string.Format("setPanelInfo('{0}','{1}',true);selectFirstPanel('{2}');",
                CommonMethods.ShowNullText(CommonMethods.FormatMsgForJson(pcv.Name)),
                CommonMethods.ShowNullText(CommonMethods.FormatMsgForJson(pcv.Description)),pcv._id), true);
        }

        /// <summary>
        /// The ref parameter shadows the search field; when the clear button posts back, or there
        /// is no event target, it is left as passed in, which is null on a fresh request and so
        /// gives an unfiltered list.
        /// </summary>
        private void SetSearchConditional(ref SearchHelper search)
        {
            string beginTypeName = Request.Form["__EVENTTARGET"];
            if (!string.IsNullOrEmpty(beginTypeName))
            {
                beginTypeName = beginTypeName.Replace("$", "_");
                if (!beginTypeName.Equals(SearchCtrlPv.ClearBtnID))
                {
                    search = new SearchHelper();
                    // Only Name is searched, using the search control's current text.
                    search.BlurSearchFileds = new List<string>() { "Name" };
                    search.BlurSearchValue = SearchCtrlPv.CurrSearchValue;
                }
            }
        }
        #endregion

        #region Event Response
        protected void DlistPView_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            // Header, footer and separator items carry no data and are skipped.
            var li = e.Item;
            if (li.ItemType == ListItemType.AlternatingItem || li.ItemType == ListItemType.Item)
            {
                var pcv = li.DataItem as PanelCanvasView;
                Literal LalName = li.FindControl("LalName") as Literal;
                Image Evt = li.FindControl("ImgEvt") as Image;
                // The name is wrapped in a label carrying the topoNameEc class.
                LalName.Text = string.Format("<label class='topoNameEc'>{0}</label>", CommonMethods.ShowNullText(pcv.Name, null, null, true));
                if (pcv.Events != null && showEvts != null)
                {
                    // Only the panel's events that the user chose to flag pick the icon; when no
                    // icon URL results, the image is left as it is.
                    var evtUrl = CommonMethods.GetEvtImgUrl(pcv.Events.Intersect(showEvts).ToList());
                    if (!string.IsNullOrEmpty(evtUrl))
                    {
                        Evt.ImageUrl = evtUrl;
                        Evt.Visible = true;
                    }
                }
            }
        }

        protected void DlistRacks_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            var li = e.Item;
            if (li.ItemType == ListItemType.AlternatingItem || li.ItemType == ListItemType.Item)
            {
                var rank = li.DataItem as Rank;
                TextBox tbName = li.FindControl("TxtRack") as TextBox;
                LinkButton lbName = li.FindControl("LblRack") as LinkButton;
                Label labNullDev = li.FindControl("LabNullDev") as Label;
                DataList dlPVDetail = li.FindControl("DlistPVDetail") as DataList;

                // Makes one service call per rack while the racks are bound.
                var panelDevs = client.GetPanelDevicesOfRank(rank._id, CommonMethods.UserGroupID);
                bool devExist = panelDevs != null && panelDevs.Any();

                lbName.Text = CommonMethods.ShowNullText(rank.Name, null, null, true);
                tbName.Text = rank.Name;
                // An empty rack shows the empty label and hides the nested list, so the nested
                // list is bound only when there are devices.
                labNullDev.Visible = !devExist;
                dlPVDetail.Visible = devExist;
                if (devExist)
                {
                    dlPVDetail.DataSource = panelDevs;
                    dlPVDetail.DataBind();
                }
            }
        }

        protected void DlistPVDetai_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            var li = e.Item;
            if (li.ItemType == ListItemType.Item || li.ItemType == ListItemType.AlternatingItem)
            {
                // Each data item is a slot position paired with a PanelDevice; a null value marks
                // a slot with no device.
                var kv = (KeyValuePair<int, PanelDevice>)li.DataItem;

                var devicePanelCtrl = li.FindControl("DevicePaneBaselControl1") as DevicePaneBaselControl;
                var dev = kv.Value;//设备信息
                Image imgOnline = li.FindControl("ImgOnline") as Image;
                Image imgCritical = li.FindControl("ImgCritical") as Image;
                Image imgWarn = li.FindControl("ImgWarn") as Image;
                Image imgInfo = li.FindControl("ImgInfo") as Image;
                Image imgView = li.FindControl("ImgView") as Image;
                LinkButton imgClose = li.FindControl("ImgClose") as LinkButton;
                // True when the slot is empty, despite the name; each control below is shown only
                // for a real device.
                bool menuVisible = dev == null;
                // Because && short-circuits, dev.RunStatus is read only when dev is not null. The
                // magnify icon shows only for Online or Unknown devices.
                imgView.Visible = !menuVisible && (dev.RunStatus == DeviceRunStatus.Online || dev.RunStatus == DeviceRunStatus.Unknown);
                if (imgView.Visible)
                {
                    // The magnify script receives the id of the icon's parent element.
                    imgView.Attributes["onclick"] = "DoMagnify($(this).parent().attr('id'));";
                }
                imgOnline.Visible = !menuVisible;
                imgClose.Visible = !menuVisible;
                if (!menuVisible)
                {
                    // A null event list is replaced on the device object so that Intersect does
                    // not get a null source.
                    if (dev.Events == null) { dev.Events = new List<int>(); }
                    // The three images are given in critical, warning, info order to the helper,
                    // together with the flagged events this device has.
                    CommonMethods.SetEvtImgVisibleStatus(showEvts.Intersect(dev.Events).ToList(), new List<Image> { imgCritical, imgWarn, imgInfo });
                    CommonMethods.SetDevRunImgStatus(imgOnline, dev.RunStatus);

                    devicePanelCtrl.DeviceID = dev._id;
                    devicePanelCtrl.DeviceObjectID = dev.OID;
                    // Links the slot's panel control to the page-level port info control by its
                    // id.
                    devicePanelCtrl.PortInfoControlId = PortInfoControl1.PortInfoControlId;
                    // InitView comes after all three properties are set.
                    devicePanelCtrl.InitView();
                }

            }
        }

        protected void GridAtvPort_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            var row = e.Row;
            if (row.RowType == DataControlRowType.DataRow)
            {
                var info = row.DataItem as PortLinkInfo;
                var LabToPort = row.FindControl("LabToPort") as Label;
                // Cells 2 to 4 hold inbound, outbound and total traffic, formatted by
                // GetDynamicTfcValueString; these indexes must follow the grid's column order.
                row.Cells[2].Text = string.Format("{0}", CommonMethods.GetDynamicTfcValueString(info.ifInOctets, true));
                row.Cells[3].Text = string.Format("{0}", CommonMethods.GetDynamicTfcValueString(info.ifOutOctets, true));
                row.Cells[4].Text = string.Format("{0}", CommonMethods.GetDynamicTfcValueString(info.TotalOutOctets, true));
                // A port with no remote IP shows the unknown status text instead of a remote
                // device and port.
                LabToPort.Text = !string.IsNullOrEmpty(info.RemoteDevIP) ?
                    string.Format("{0}-{1}", CommonMethods.GetFormatName(info.RemoteDevName, info.RemoteDevIP, true), CommonMethods.ShowNullText(info.RemotePortName, null, null, true)) :
                    Messages.Global_Status_Unknown;
            }
        }

        protected void GridAtvPort_Sorting(object sender, GridViewSortEventArgs e)
        {
            // Updates searchPort from the clicked column; the rows are then fetched again for the
            // device in hidDevid with that sort.
            CommonMethods.SetGridSortingValue(GridAtvPort, ref searchPort, e);
            // The handler has to be attached again on each postback that rebinds the grid, since
            // event wiring does not persist across requests.
            GridAtvPort.PreRender += new EventHandler(GridAtvPort_PreRender);
            int total;
            // Paging arguments of -1 are passed; a null result binds an empty list.
            GridAtvPort.DataSource = client.SearchPortLinkInfo(out total, -1, -1, hidDevid.Value, CommonMethods.UserGroupID, searchPort) ?? new List<PortLinkInfo>();
            GridAtvPort.DataBind();
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), "fixGridHeader('magnifyId');", true);
        }
        protected void GridAtvPort_PreRender(object sender, EventArgs e)
        {
            // Puts the header row into the table's thead section; there is no header row when the
            // grid has no columns bound yet.
            if (this.GridAtvPort.HeaderRow != null)
                this.GridAtvPort.HeaderRow.TableSection = TableRowSection.TableHeader;
        }
        
        protected void LbtnShowPanels_Click(object sender, EventArgs e)
        {
            // HidPid is set on the client when a panel is clicked in the list.
            var panelCanvas = client.GetPanelCanvasById(HidPid.Value);
            if (panelCanvas != null)
            {
                // SetPanelInfo runs first so that LoadPanelViewContent reads the new panel id.
                SetPanelInfo(panelCanvas);//设置面板显示详细信息
                LoadPanelViewContent();//获取面板视图信息
            }
        }

        //添加设备
        protected void LbtnShowAddedDevs_Click(object sender, EventArgs e)
        {
            // Resets the selector to the full list with no ticks and no search text before the
            // dialog opens.
            DevSelAdd.CommonSelector.SelectMode = SelectMode.All;
            DevSelAdd.CommonSelector.HiddenValue = string.Empty;
            DevSelAdd.ClearSearchValue();
            DevSelAdd.SearchCtrl.SetSearchAndCloseVisibleStatus(false, false);
            DevSelAdd.BindData();
            // Opens the devList dialog with the add-devices title.
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("subWindowShow('{0}','{1}');", "devList", Messages.PanelView_addDevices), true);
        }
        protected void LbtnAddRack_Click(object sender, EventArgs e)
        {
            // ViewState["count"] is set by LoadPanelViewContent, so the new rack's index equals
            // the current rack count. For example, with 2 racks the new rack gets index 2.
            client.CreateRank(Messages.PanelView_newRackTitle, (int)this.ViewState["count"], ViewState["pid"] as string);
            // With 2 old racks, count is 5 and the width is 800px, the same value
            // LoadPanelViewContent then computes for 3 racks. With no old racks nothing is set
            // here.
            var count = (int)ViewState["count"] + 3;
            if (count > 3)
            {
                RackListUP.Attributes["style"] = string.Format("width:{0}px", (count - 3) * 400);
            }

            // Redraws the racks so that the new one appears and ViewState["count"] is refreshed.
            LoadPanelViewContent();
            // The registered script also calls saveRackSort.
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("addedDevMark();saveRackSort();ShowMsg('{0}','','notice');", Messages.PanelView_addRackSuccess), true);
        }

        /// <summary>
        /// 保存面板
        /// </summary>
        protected void LbtnCreatePV_Click(object sender, EventArgs e)
        {
            // Name and description are trimmed, and the panel is owned by the current user group.
            var pv = new PanelCanvas();
            pv.Name = TxtPVName.Text.Trim();
            pv.Description = AreaPVDesc.Text.Trim();
            pv.UsrGrpId = CommonMethods.UserGroupID;
            client.CreatePanelCanvas(pv, CommonMethods.GetUserContext());
            // The list drops its search, so the new panel is listed and becomes the current one.
            SearchCtrlPv.SearchValue = string.Empty;
            SearchCtrlPv.CurrSearchValue = string.Empty;
            SearchCtrlPv.SetSearchAndCloseVisibleStatus(false, false);
            // needSetInfo is true, so the panel named like the new one becomes current.
            LoadPanelViews(true,pv.Name);
            //PanelView项为空时需要手动设置
            var srat = new StatisticalInfo()
            {
                Total = 0,
                OnlineCount = 0,
                OfflineCount = 0,
                UnknownCount = 0
            };

            // A new panel has no devices, so all counts are set to zero by hand.
            DevSmyBar1.SetDevSmyBarInfo(pv.Name, srat);
            // Empties the rack area on the client, closes the dialog and hides the no-panel
            // message.
            ScriptManager.RegisterStartupScript(this,this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("$('#rackList').empty();subWindowHide();showNoPVMsg(false);ShowMsg('{0}','','notice');", Messages.Global_CreateMsg), true);
        }

        /// <summary>
        /// 添加设备
        /// </summary>
        protected void LbtnAddDevs_Click(object sender, EventArgs e)
        {
            // Only a null selection is skipped; an empty list is still sent to AddDeviceIntoRank.
            List<string> devIds = DevSelAdd.GetSelectedIDs();

            //面板视图增加设备
            if (devIds != null)
            {
                // HidRid holds the target rack id chosen on the client.
                client.AddDeviceIntoRank(devIds, HidRid.Value);
                // needSetInfo is false, so the list is refreshed, for example its event icons,
                // without changing the current panel.
                LoadPanelViews(false);
                LoadPanelViewContent();
                ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("subWindowHide();ShowMsg('{0}','','notice');addedDevMark();selectPanelView('{1}');", Messages.PanelView_addDeviceSuccess, System.Web.HttpUtility.JavaScriptStringEncode(HidPid.Value)), true);
            }
        }
        protected void LbtnChangeEvt_Click(object sender, EventArgs e)
        {
            var evts = new List<int>();
            foreach (ListItem item in this.CkboxEvtList.Items)
            {
                if (item.Selected)
                {
                    // Item values are the event type codes as decimal strings.
                    evts.Add(int.Parse(item.Value));
                }
            }
            client.UpdateUserPanelEventSetting(CommonMethods.UserID, evts);
            // Read back after saving because OnLoad loaded the old setting before this handler
            // ran, and the bindings below must use the new one.
            showEvts = client.GetUserPanelEventSetting(CommonMethods.UserID);
            LoadPanelViews(false);
            // When LoadPanelViews found no panel it set this flag, and the content load is
            // skipped.
            if (ViewState["pvRegister"] == null)
            {
                LoadPanelViewContent();
            }
            // Selects the current panel again on the client and hides the event list.
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("selectPanelView('{0}');$('#eventList').hide();", System.Web.HttpUtility.JavaScriptStringEncode(HidPid.Value)), true);
        }
        //放大PanelView中设备
        protected void BtnMagnifyPanel_Click(object sender, EventArgs e)
        {
            // hidDevid is filled on the client; DoMagnify, set in DlistPVDetai_ItemDataBound, is
            // the client action that posts this button.
            var devId = hidDevid.Value;
            if (!string.IsNullOrEmpty(devId))
            {
                var dev = client.GetDeviceById(devId);
                if (dev != null)
                {
                    var devName = dev.DeviceName;
                    var ip = dev.IP;
                    HName.Text = CommonMethods.ShowNullText(devName, null, null, true);
                    HName.ToolTip = devName;
                    HName.NavigateUrl = CommonMethods.GetNavigateUrl(Constant.Monitor, Constant.Monitor_DeviceDetail, "did", devId, true);
                    HIP.Text = ip;
                    // The IP link opens the device's address over plain http.
                    HIP.NavigateUrl = string.Format("http://{0}", ip);

                    DevicePaneBaselControl1.DeviceID = devId;
                    DevicePaneBaselControl1.DeviceObjectID = dev.OID;
                    DevicePaneBaselControl1.PortInfoControlId = PortInfoControl1.PortInfoControlId;
                    DevicePaneBaselControl1.InitView();

                    //端口信息
                    GridAtvPort.PreRender += new EventHandler(GridAtvPort_PreRender);
                    int total;
                    //不要数据 但必须需要排序信息
                    var search = new SearchHelper();
                    // The sort state is cleared and set to PortName before the search is built, so
                    // the search carries only that sort.
                    CommonMethods.ClearGridSortValue(GridAtvPort);
                    CommonMethods.SetGridSortDefaultValue(GridAtvPort, "PortName");
                    CommonMethods.SetNoSearchSortValue(GridAtvPort, ref search);
                    GridAtvPort.DataSource = client.SearchPortLinkInfo(out total, -1, -1, devId, CommonMethods.UserGroupID, search) ?? new List<PortLinkInfo>();
                    GridAtvPort.DataBind();
                    // Hides the first span inside the enlarged panel control, then opens the
                    // magnifyId dialog and fixes its grid header.
                    ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("$('#{0} span:first').hide();subWindowShow('magnifyId','{1}');fixGridHeader('magnifyId');", DevicePaneBaselControl1.ClientID, Messages.PanelView_panelDetail), true);
                }
            }

        }

        protected void SearchCtrlPv_Search(object sender, EventArgs e)
        {
            // Re-lists the panels with the search from SetSearchConditional and keeps the current
            // panel.
            LoadPanelViews(false);
        }
        protected void LbtnLoadPv_Click(object sender, EventArgs e)
        {
            // Refreshes the panel list without changing ViewState["pid"], then selects HidPid's
            // panel on the client.
            LoadPanelViews(false);
            ScriptManager.RegisterStartupScript(this,this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("selectPanelView('{0}');", System.Web.HttpUtility.JavaScriptStringEncode(HidPid.Value)), true);
        }
        #endregion
    }
}
