/*
 * Provides a reusable device-selection grid user control whose columns, search fields and paging
 * change with the mode flags a host page sets. The host sets mode properties and calls Initialize,
 * which hands the grid, pager, retrieve delegates and select mode to the embedded CommonSelector;
 * that selector does the actual binding and keeps the selected ids. On every load the search
 * condition is rebuilt from the search box and the field list of GetSearchFieldsDic, and the
 * shared search object is updated by reference through CommonMethods helpers. Sorting, searching
 * and clearing events all end by asking CommonSelector to rebind, and RowDataBound fills each
 * row's links, status image and text cells.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Linq;

using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;


namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    /// <summary>
    /// Column indexes in the mode setters are fixed positions in the GridDevs markup, so reordering
    /// columns there changes what each mode shows.
    /// </summary>
    public class DevSelector2 : System.Web.UI.UserControl
    {
        /// <summary>
        /// Stays null until Initialize runs, so the GridView property returns null before that
        /// call.
        /// </summary>
        private YYControls.SmartGridView gridview = null;
        /// <summary>
        /// Also null until Initialize; setting PageSize earlier dereferences a null pager.
        /// </summary>
        private CommonTools.CommonPager commPager = null;
        private bool isFirmware = false;
        private bool isBackup = false;
        private bool isRestore = false;
        private bool isNotificationGrid = false;

        /// <summary>
        /// Only assigned by Initialize on the first request, not on postbacks.
        /// </summary>
        private SelectMode selectMode;

        private CommonTools.CommonPager.RetrieveDelegate seletedRetrieve = null;
        private CommonTools.CommonPager.RetrieveDelegate allRetrieve = null;

        /// <summary>
        /// Shared search state. The CommonMethods helpers receive it by ref and may replace it, and
        /// ClearSearchValue sets it to null.
        /// </summary>
        private SearchHelper search;
        private bool autoBind = true;

        private bool isUserDevGrid;
        private bool isTemplateGrid;

        /// <summary>
        /// These protected controls are filled in by the ASP.NET page framework from the .ascx
        /// markup with matching IDs.
        /// </summary>
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected HtmlGenericControl devBorder;
        protected HtmlGenericControl devSearchCtrl;
        protected CommonSelector ComSelDevs;
        protected SearchControl SearchCtrlDevs;
        protected YYControls.SmartGridView GridDevs;
        protected PageSizeChange PageSizeChange1;
        protected CommonTools.CommonPager CommonPagerDevs;
        protected Label LabMsg;
        protected CommonTools.GridViewSortExtender GridViewSortExtender1;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The handler is attached on every request, because the control tree and its event
            // subscriptions are rebuilt on each postback.
            this.ComSelDevs.SeachValueClear += ClearSearchValue;

            if (!IsPostBack)
            {
                // The default Name sort is only set on the first request; on postbacks the grid
                // keeps the sort the user chose.
                CommonMethods.SetGridSortDefaultValue(this.GridDevs, "Name", true);

                BindSearchData();
            }

            // Runs on postbacks as well, so the search condition always reflects what the search
            // box currently holds before any rebind.
            this.SetSearchConditional();
            // Registers a startup script that passes the grid's client id to setNodataColspan on
            // each load, including partial postbacks.
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("setNodataColspan('{0}');", this.GridDevs.ClientID), true);
        }

        /// <summary>
        /// Must be called before binding and before PageSize is set, because it is the only place
        /// gridview and commPager are assigned. The optional flags are passed straight through to
        /// CommonSelector.Initialize.
        /// </summary>
        public void Initialize(bool _autoBind, SelectMode _selectMode, CommonTools.CommonPager.RetrieveDelegate _allRetrieve, CommonTools.CommonPager.RetrieveDelegate _seletedRetrieve, bool isAddNewLable = false, bool isDefault = true, bool needClickAction = false)
        {
            this.gridview = this.GridDevs;
            this.commPager = this.CommonPagerDevs;
            this.autoBind = _autoBind;

            if (!IsPostBack)
            {
                this.selectMode = _selectMode;
            }

            this.seletedRetrieve = _seletedRetrieve;
            this.allRetrieve = _allRetrieve;

            // The literal true is passed in the position between isDefault and needClickAction, so
            // this control never lets the caller choose that argument.
            this.ComSelDevs.Initialize(gridview, commPager, autoBind, selectMode, allRetrieve, seletedRetrieve, isDefault, true, needClickAction, isAddNewLable);
        }

        public void SetSelectedIds(List<string> ids)
        {
            this.ComSelDevs.SetSelectedIds(ids);
        }

        #region Search
        /// <summary>
        /// When the search box has a current field, only that field is searched. Otherwise every
        /// key of GetSearchFieldsDic is searched, for example Name, ProductName, IP, Model and MAC
        /// in a plain grid.
        /// </summary>
        private void SetSearchConditional()
        {
            if (!string.IsNullOrEmpty(SearchCtrl.CurrSearchField))
            {
                CommonMethods.SetNoExactSearchAndClearConditional(ref search, this.SearchCtrlDevs, this.GridDevs, new List<string> { this.SearchCtrlDevs.CurrSearchField });
            }
            else
            {
                CommonMethods.SetNoExactSearchAndClearConditional(ref search, this.SearchCtrlDevs, this.GridDevs,
                    this.GetSearchFieldsDic().Keys.ToList());
            }
        }

        /// <summary>
        /// Returns a map from data field name to a localized column header, used both to build the
        /// search field drop-down and as the list of fields a free search covers. For example, a
        /// grid that is not a template grid and is set to IsDeviceBackup yields Name, ProductName,
        /// IP, Model, MAC and Location, which is six entries.
        /// </summary>
        public Dictionary<string, string> GetSearchFieldsDic()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>()
            {
                {"Name", Resources.Messages.Global_DHeader_SysName},
                {"ProductName", Resources.Messages.Global_DHeader_DeviceType},
                {"IP", Resources.Messages.Global_DHeader_IP}
            };

            // The mode is read from a plain field, so IsTemplateGrid must already have been set to
            // true on this request for the template fields to appear.
            if (IsTemplateGrid)
            {
                // Union compares whole key and value pairs, and the added keys differ from the
                // base three, so ToDictionary below sees no repeated keys.
                IEnumerable<KeyValuePair<string, string>> combinedFields = dic.Union(new Dictionary<string, string>()
                {
                    {"HW", Resources.Messages.Global_DHeader_HW},
                    {"FW", Resources.Messages.Global_DHeader_FW},
                    {"Location", Resources.Messages.UserProfile_Location}
                });

                dic = combinedFields.ToDictionary(k => k.Key, k => k.Value);
                // Model is offered only when column 9 is visible at call time. IsTemplateGrid
                // hides it, but a mode setter that runs later, such as IsDeviceBackup, can show it
                // again.
                if (this.GridDevs.Columns[9].Visible)
                {
                    dic.Add("Model", Resources.Messages.Global_DHeader_Model);
                }
            }
            else
            {
                IEnumerable<KeyValuePair<string, string>> combinedFields = dic.Union(new Dictionary<string, string>()
                {
                    { "Model", Resources.Messages.Global_DHeader_Model },
                    { "MAC", Resources.Messages.Global_DHeader_MAC },
                });
                dic = combinedFields.ToDictionary(k => k.Key, k => k.Value); ;
            }

            // Location is added for these three operation modes so that it can be searched as
            // well.
            if (IsFrimwareUpgrade || IsDeviceBackup || IsRestore)
            {
                dic.Add("Location", Resources.Messages.UserProfile_Location);
            }

            return dic;
        }

        public List<string> GetSelectedIDs()
        {
            return this.ComSelDevs.GetSelectedIDs();
        }

        /// <summary>
        /// Called through CommonSelector's SeachValueClear event. It empties the search box and
        /// hides its search and close buttons, drops both the field and the ViewState copy of the
        /// search, and restores the first-load Name sort. It then rebuilds the search field list.
        /// </summary>
        public void ClearSearchValue()
        {
            this.SearchCtrlDevs.SearchValue = string.Empty;
            this.SearchCtrlDevs.SetSearchAndCloseVisibleStatus(false, false);
            search = null;
            this.ViewState["search"] = null;

            CommonMethods.ClearGridSortValue(this.GridDevs);
            CommonMethods.SetGridSortDefaultValue(this.GridDevs, "Name", true);
            // Runs after search is nulled, so the helper receives a null reference it may replace
            // with a fresh sort-only search.
            CommonMethods.SetNoSearchSortValue(this.GridDevs, ref search, null);
            BindSearchData();
        }

        public void BindData()
        {
            this.ComSelDevs.BindData();
        }

        /// <summary>
        /// Does nothing unless IsUserDevGrid was set to true earlier in this request. In that case
        /// it loads the single-field search with Name preselected.
        /// </summary>
        private void BindSearchData()
        {
            if (IsUserDevGrid)
            {
                this.SearchCtrlDevs.InitializeSingleSearch(GetSearchFieldsDic(), "Name", true);
            }
        }
        #endregion

        #region Properties

        public CommonSelector CommonSelector
        {
            get { return this.ComSelDevs; }
        }

        public SearchHelper Search
        {
            get { return this.search; }
        }

        public SearchControl SearchCtrl
        {
            get
            {
                return this.SearchCtrlDevs;
            }
        }

        public GridView GridView
        {
            get
            {
                return this.gridview;
            }
        }

        /// <summary>
        /// Write-only. It goes through commPager, so it needs Initialize to have run first.
        /// </summary>
        public int PageSize
        {
            set
            {
                this.commPager.Page_Size = value;
            }
        }

        /// <summary>
        /// Setting false does nothing and leaves the earlier value. Setting true hides column 0 and
        /// the selector, shows columns 10 and 11, and switches to paged browsing with a page-size
        /// picker.
        /// </summary>
        public bool IsUserDevGrid
        {
            private get
            {
                return isUserDevGrid;
            }
            set
            {
                if (value)
                {
                    this.GridDevs.Columns[0].Visible = false;

                    this.GridDevs.Columns[10].Visible = true;
                    this.GridDevs.Columns[11].Visible = true;

                    this.ComSelDevs.Visible = false;

                    this.PageSizeChange1.Visible = true;
                    // The picker and the pager find each other by server ID strings, so these must
                    // match the markup IDs of the two controls.
                    this.PageSizeChange1.CommonPagerID = "CommonPagerDevs";
                    this.CommonPagerDevs.Page_Size = Constant.Twenty;
                    this.CommonPagerDevs.CustomSizeId = "PageSizeChange1";

                    isUserDevGrid = true;
                    this.devBorder.Attributes["class"] = "checkTableWrap";
                }
            }
        }

        /// <summary>
        /// As with the other mode setters, only true has any effect, and the column changes
        /// overwrite whatever an earlier mode set.
        /// </summary>
        public bool IsNotificationGrid
        {
            get
            {
                return isNotificationGrid;
            }
            set
            {
                if (value)
                {
                    this.GridDevs.Columns[5].Visible = false;
                    this.GridDevs.Columns[6].Visible = false;
                    this.GridDevs.Columns[7].Visible = false;
                    this.GridDevs.Columns[8].Visible = false;
                    this.GridDevs.Columns[9].Visible = true;
                    this.GridDevs.Columns[10].Visible = true;
                    this.GridDevs.Columns[11].Visible = false;
                    isNotificationGrid = true;
                }
            }
        }

        /// <summary>
        /// Write-only, with no backing field. It hides columns 1 and 9 and shows 10 and 11, so
        /// GetSearchFieldsDic is unaware of this mode.
        /// </summary>
        public bool IsUserDevPrivGrid
        {
            set
            {
                if (value)
                {
                    this.GridDevs.Columns[1].Visible = false;

                    this.GridDevs.Columns[9].Visible = false;

                    this.GridDevs.Columns[10].Visible = true;
                    this.GridDevs.Columns[11].Visible = true;
                }
            }
        }

        /// <summary>
        /// The getter is private and is used only by GetSearchFieldsDic. The column layout it sets
        /// matches the FW, HW and Location cells that RowDataBound fills for ScriptDevice and
        /// SelectedDevice rows.
        /// </summary>
        public bool IsTemplateGrid
        {
            private get
            {
                return this.isTemplateGrid;
            }
            set
            {
                if (value)
                {
                    this.GridDevs.Columns[3].Visible = false;
                    this.GridDevs.Columns[6].Visible = true;
                    this.GridDevs.Columns[7].Visible = true;
                    this.GridDevs.Columns[8].Visible = true;
                    this.GridDevs.Columns[9].Visible = false;
                    this.GridDevs.Columns[10].Visible = true;

                    isTemplateGrid = true;
                }
            }
        }

        /// <summary>
        /// The first three lines run for either value, so assigning false still hides the check
        /// column, the selector and the search box. Only true changes the data columns.
        /// </summary>
        public bool IsTemplateConfimGrid
        {
            set
            {
                this.GridDevs.Columns[0].Visible = false;
                this.ComSelDevs.Visible = false;
                this.SearchCtrlDevs.Visible = false;
                if (value)
                {
                    this.GridDevs.Columns[3].Visible = false;
                    this.GridDevs.Columns[6].Visible = true;
                    this.GridDevs.Columns[7].Visible = true;
                    this.GridDevs.Columns[8].Visible = true;
                    this.GridDevs.Columns[9].Visible = false;
                    this.GridDevs.Columns[10].Visible = true;
                }
            }
        }

        /// <summary>
        /// Unlike the template flags, this stores false as well. Its getter is what
        /// GetSearchFieldsDic uses to add Location.
        /// </summary>
        public bool IsDeviceBackup
        {
            get
            {
                return isBackup;
            }
            set
            {
                isBackup = value;
                if (value)
                {
                    this.GridDevs.Columns[5].Visible = false;
                    this.GridDevs.Columns[6].Visible = true;
                    this.GridDevs.Columns[7].Visible = true;
                    this.GridDevs.Columns[8].Visible = true;
                    this.GridDevs.Columns[9].Visible = true;
                    this.GridDevs.Columns[10].Visible = true;
                    this.GridDevs.Columns[11].Visible = false;
                }
            }
        }

        /// <summary>
        /// Uses the same column layout as IsDeviceBackup and also stores the flag for
        /// GetSearchFieldsDic.
        /// </summary>
        public bool IsFrimwareUpgrade
        {
            get
            {
                return isFirmware;
            }
            set
            {
                isFirmware = value;
                if (value)
                {
                    this.GridDevs.Columns[5].Visible = false;
                    this.GridDevs.Columns[6].Visible = true;
                    this.GridDevs.Columns[7].Visible = true;
                    this.GridDevs.Columns[8].Visible = true;
                    this.GridDevs.Columns[9].Visible = true;
                    this.GridDevs.Columns[10].Visible = true;
                    this.GridDevs.Columns[11].Visible = false;
                }
            }
        }

        /// <summary>
        /// Differs from IsDeviceBackup only in also hiding columns 6 and 7.
        /// </summary>
        public bool IsRestore
        {
            get
            {
                return isRestore;
            }
            set
            {
                isRestore = value;
                if (value)
                {
                    this.GridDevs.Columns[5].Visible = false;
                    this.GridDevs.Columns[6].Visible = false;
                    this.GridDevs.Columns[7].Visible = false;
                    this.GridDevs.Columns[8].Visible = true;
                    this.GridDevs.Columns[9].Visible = true;
                    this.GridDevs.Columns[10].Visible = true;
                    this.GridDevs.Columns[11].Visible = false;
                }
            }
        }

        /// <summary>
        /// Hides the whole search container. Setting false leaves it as it was.
        /// </summary>
        public bool IsTaskConfirm
        {
            set
            {
                if (value)
                {
                    this.devSearchCtrl.Visible = false;
                }
            }
        }

        #endregion

        #region UIEvent

        protected void GridDevs_Sorting(object sender, GridViewSortEventArgs e)
        {
            // The helper records the new sort expression and direction in the grid and in search
            // before CommonSelector rebinds with it.
            CommonMethods.SetGridSortingValue(this.GridDevs, ref search, e);

            this.ComSelDevs.BindData(true);
        }

        protected void GridDevs_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow grdRow = e.Row;
            if (grdRow.RowType == DataControlRowType.DataRow)
            {
                // The item is dynamic, so the member accesses below are resolved at run time. Any
                // item type missing Name, IP, _id, Identify, RunStatus, ProductName or IsCustom
                // throws during binding.
                dynamic rightDev = grdRow.DataItem;
                HyperLink LinkToDevInfo = grdRow.FindControl("LinkToDevInfo") as HyperLink;

                HyperLink LinkToDevWeb = grdRow.FindControl("LinkToDevWeb") as HyperLink;

                Image ImgStatus = grdRow.FindControl("ImgStatus") as Image;

                CommonMethods.SetIPAndNameLinkStatus(LinkToDevWeb, LinkToDevInfo, rightDev.Name, rightDev.IP, rightDev._id, rightDev.Identify);

                CommonMethods.SetDevRunImgStatus(ImgStatus, rightDev.RunStatus);

                // Cell 5 is replaced with the text from GetDevType, built from ProductName and
                // IsCustom.
                grdRow.Cells[5].Text = CommonMethods.GetDevType(rightDev.ProductName, rightDev.IsCustom);

                if (rightDev is RightDevice)
                {
                    Label LabDevGroups = grdRow.FindControl("LabDevGroups") as Label;
                    LinkButton LbtnUserGroups = grdRow.FindControl("LbtnUserGroups") as LinkButton;
                    LabDevGroups.Text = CommonMethods.GetFormatedGroupsContent(rightDev.DeviceGroup, rightDev._id);
                    List<string> nLocationIdsCurrUserContains = rightDev.UserGroup;
                    // A null or empty UserGroup list shows 0 and a disabled link. For example, a
                    // device with three entries shows 3 and shows that device's workspaces on
                    // hover.
                    if (nLocationIdsCurrUserContains != null && nLocationIdsCurrUserContains.Any())
                    {
                        LbtnUserGroups.Text = string.Format("{0}", nLocationIdsCurrUserContains.Count);
                        LbtnUserGroups.Attributes["onmouseover"] = string.Format("showWorkspacesInDev('{0}',this);", rightDev._id);
                    }
                    else
                    {
                        LbtnUserGroups.Text = "0";
                        CommonMethods.DisabledLink(null, LbtnUserGroups);
                    }
                }
                else if (rightDev is ScriptDevice || rightDev is SelectedDevice)
                {
                    Label LabDevGroups = grdRow.FindControl("LabDevGroups") as Label;

                    // Cells 6, 7 and 8 are filled by position, so they must stay the FW, HW and
                    // Location columns in the markup.
                    grdRow.Cells[6].Text = CommonMethods.ShowNullText(rightDev.FW);
                    grdRow.Cells[7].Text = CommonMethods.ShowNullText(rightDev.HW);
                    grdRow.Cells[8].Text = CommonMethods.ShowNullText(rightDev.Location);

                    LabDevGroups.Text = CommonMethods.GetFormatedGroupsContent(rightDev.DeviceGroup, rightDev._id);
                }
            }
        }

        #endregion

        /// <summary>
        /// Rebinds through CommonSelector, using the search condition that OnLoad rebuilt earlier
        /// in this same postback.
        /// </summary>
        protected void SearchCtrlDevs_Search(object sender, EventArgs e)
        {
            this.ComSelDevs.BindData(false);
        }
    }
}
