/*
 * Shows a paged, sortable grid of configuration backup and restore records for the user's group,
 * with a quick single-field search, an advanced search panel, CSV export and buttons that open
 * backup and restore task windows. On every request Page_Load runs SetSearchConditional, which
 * reads the control that caused the postback, keeps a search mark in ViewState["search"] and
 * rebuilds the shared search field. It then hands ch to the pager as its data source. When the
 * pager binds, ch fetches one page through the device manager client with that search, refreshes
 * the export content and returns the rows. Grid_RowDataBound turns each record into links,
 * localized kind text and a colored result label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using CommonTools;
using RennoNor.MitaLix.CoreServerWeb.Web.Select;
using YYControls;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Maintenance
{
    public partial class ConfigManagement : BasePage
    {
        /// <summary>
        /// Device manager client taken from DataPool; in this page only ch calls it.
        /// </summary>
        private MitaLix.CoreServerWeb.DeviceManager.DeviceManagerClient client = DataPool.DevClient;
        /// <summary>
        /// Filter and sort state shared by SetSearchConditional, dvGrid_Sorting and ch within one
        /// request. It is rebuilt on every load, and an advanced search is carried across postbacks
        /// in ViewState["advSearch"].
        /// </summary>
        private SearchHelper search;

        protected UpdatePanel UpdatePanel3;
        protected LinkButton HCfgBkItem;
        protected LinkButton HCfgReItem;
        protected UCConfigBackup backupTask;
        protected UCConfigRestore restoreTask;
        protected HiddenField HFFileId;
        protected HiddenField HFDevId;
        protected UpdatePanel UpdatePanel4;
        protected ExportToCsv ExportToCsv1;
        protected SearchControl SearchControl1;
        protected Label Label10;
        protected LinkButton LbtnAdvanceClose;
        protected Label LabelType;
        protected DropDownList ddlType;
        protected Label Label3;
        protected TextBox TxtDevName;
        protected Label Label5;
        protected TextBox TxtModel;
        protected Label Label7;
        protected TextBox TxtFTime;
        protected TextBox TxtTTime;
        protected DropDownList DDlistIP;
        protected IPControl IP1;
        protected IPControl IP2;
        protected Label lblResult;
        protected DropDownList ddlResult;
        protected LinkButton LbtnClose;
        protected LinkButton LbtnSearch;
        protected LinkButton LbtnClear;
        protected SmartGridView dvGrid;
        protected PageSizeChange PageSizeChangeCfgMgr;
        protected CommonPager CommonPagerCfgMgr;
        protected GridViewSortExtender GridViewSortExtender1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only on the first load: set DevName as the default sort column and as the quick
            // search field, so later postbacks keep what the user picked.
            if (!IsPostBack)
            {
                CommonMethods.SetGridSortDefaultValue(dvGrid, "DevName", true);
                SearchControl1.InitializeSingleSearch(GetSearchOrExportFieldDic(), "DevName", true);
            }
            #region
            // This must come before any bind, because ch reads search. Retrieve and Target are set
            // on every request, postbacks included, so the pager has its data source whenever
            // paging, sorting or searching rebinds it.
            SetSearchConditional();
            CommonPagerCfgMgr.Retrieve = ch;
            CommonPagerCfgMgr.Target = dvGrid;
            if (!IsPostBack)
            {
                Title = Resources.Messages.Site_ConfigManagement_title;
                // Initial bind on first load; later binds come from Search_Click and
                // dvGrid_Sorting.
                CommonPagerCfgMgr.DataBind(false);
                // Users with read-only device privilege don't see the links that create backup or
                // restore tasks.
                HCfgBkItem.Visible = !CommonMethods.IsDevPrivRO;
                HCfgReItem.Visible = !CommonMethods.IsDevPrivRO;
            }
            #endregion
			// Registered on every request, partial postbacks included, so the client script runs
			// again after each update.
			ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), "ShowAdvSearch();", true);
        }

        /// <summary>
        /// Chooses the search mode from the control that posted back and fills search to match:
        /// quick search, advanced search, a saved advanced search, or no filter.
        /// </summary>
        private void SetSearchConditional()
        {
            // __EVENTTARGET holds the UniqueID of the control that caused the postback, with '$'
            // between naming containers.
            string eventArgument = Request.Form[Constant.__EVENTTARGET];
            bool isSearch = false;
            if (!string.IsNullOrEmpty(eventArgument))
            {
                // Turns the UniqueID into ClientID form so it can be compared with the IDs below;
                // for example "a$b$LbtnSearch" becomes "a_b_LbtnSearch".
                eventArgument = eventArgument.Replace("$", "_");

                List<string> lstSearchCtrlID = new List<string>
                {
                    SearchControl1.SearchBtnID,LbtnSearch.ClientID,SearchControl1.ClearBtnID,LbtnAdvanceClose.ClientID,LbtnClose.ClientID,LbtnClear.ClientID
                };
                // Only these six controls change the search mark. Other postbacks, such as paging
                // or sorting, leave ViewState["search"] as it was, so the current filter stays in
                // force.
                if (lstSearchCtrlID.Contains(eventArgument))
                {
                    // The first flag is set by the quick search button, the second by the advanced
                    // search button, and isClear by any clear or close button; SetSearchMark turns
                    // the three flags into the stored mark.
                    bool exactSearch = eventArgument.Equals(SearchControl1.SearchBtnID);
                    isSearch = eventArgument.Equals(LbtnSearch.ClientID);

                    bool isClear = eventArgument.Equals(LbtnClear.ClientID) ||
                       eventArgument.Equals(SearchControl1.ClearBtnID) ||
                       eventArgument.Equals(LbtnAdvanceClose.ClientID) ||
                       eventArgument.Equals(LbtnClose.ClientID);
                    ViewState["search"] = CommonMethods.SetSearchMark(exactSearch, isSearch, isClear);
                }

            }
            #region Search
            // With no mark stored yet, the else branch below applies and no filter is used.
            if (ViewState["search"] != null)
            {
                // Quick search: any saved advanced search is dropped. The search runs on the
                // chosen field, or on every key of GetSearchOrExportFieldDic when no field is
                // chosen.
                if (ViewState["search"].Equals(Constant.NOExact))
                {
                    ViewState["advSearch"] = null;
                    CommonMethods.SetNoExactSearchConditional(ref search, SearchControl1, dvGrid,
                        !string.IsNullOrEmpty(SearchControl1.CurrSearchField)
                        ? new List<string> { SearchControl1.CurrSearchField }
                        : GetSearchOrExportFieldDic().Keys.ToList());
                }
                else if (ViewState["search"].Equals(Constant.Exact))
                {
                    // True only when this postback came from LbtnSearch; the conditions are then
                    // rebuilt from the panel. Any other postback reuses the SearchHelper saved in
                    // ViewState.
                    if (isSearch)
                    {
                        List<SearchCondition> conditions = new List<SearchCondition>();
                        // The time filter applies only when both bounds are readable dates; a
                        // single bound, or one that cannot be read, is ignored.
                        if (CommonMethods.DateTimeParse(TxtFTime.Text, out DateTime fromTime) && CommonMethods.DateTimeParse(TxtTTime.Text, out _))
                        {
                            // The lower bound uses the parsed date, while the upper bound passes
                            // the to-box text through FormatDate. Both bounds are inclusive.
                            SearchCondition startTime = new SearchCondition()
                            {
                                PropertyName = "ExecTime",
                                PropertyValue = fromTime,
                                Operator = OperatorType.GreaterThanOrEqual
                            };
                            SearchCondition endTime = new SearchCondition()
                            {
                                PropertyName = "ExecTime",
                                PropertyValue = CommonMethods.FormatDate(TxtTTime.Text),
                                Operator = OperatorType.LessThanOrEqual
                            };
                            conditions.Add(startTime);
                            conditions.Add(endTime);
                        }
                        // Name and model conditions set no Operator, so they use the
                        // SearchCondition default. The text is trimmed, so input made only of
                        // spaces adds no condition.
                        if (!string.IsNullOrEmpty(TxtDevName.Text.Trim()))
                        {
                            conditions.Add(new SearchCondition()
                            {
                                PropertyName = "DevName",
                                PropertyValue = TxtDevName.Text.Trim()
                            });
                        }

                        if (!string.IsNullOrEmpty(TxtModel.Text.Trim()))
                        {
                            conditions.Add(new SearchCondition()
                            {
                                PropertyName = "DevModel",
                                PropertyValue = TxtModel.Text.Trim()
                            });
                        }

                        // Index 0 of the type and result lists adds no filter; any later item
                        // filters on its value.
                        if (ddlType.SelectedIndex > 0)
                        {
                            conditions.Add(new SearchCondition()
                            {
                                PropertyName = "Kind",
                                PropertyValue = ddlType.SelectedValue
                            });
                        }

                        if (ddlResult.SelectedIndex > 0)
                        {
                            conditions.Add(new SearchCondition()
                            {
                                PropertyName = "Status",
                                PropertyValue = ddlResult.SelectedValue
                            });
                        }

                        // In "Range" mode both IP boxes must be filled, and they become inclusive
                        // bounds on DevIP; one filled box adds nothing. In any other mode only IP1
                        // is used, as a condition without an operator.
                        if (DDlistIP.SelectedValue.Equals("Range"))
                        {
                            if (!string.IsNullOrEmpty(IP1.IP) && !string.IsNullOrEmpty(IP2.IP))
                            {
                                conditions.Add(new SearchCondition()
                                {
                                    PropertyName = "DevIP",
                                    PropertyValue = IP1.IP,
                                    Operator = OperatorType.GreaterThanOrEqual
                                });

                                conditions.Add(new SearchCondition()
                                {
                                    PropertyName = "DevIP",
                                    PropertyValue = IP2.IP,
                                    Operator = OperatorType.LessThanOrEqual
                                });
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(IP1.IP))
                            {
                                conditions.Add(new SearchCondition()
                                {
                                    PropertyName = "DevIP",
                                    PropertyValue = IP1.IP
                                });
                            }
                        }

                        // Saved so later paging and sorting postbacks, which don't come from
                        // LbtnSearch, take the same filter back at the else branch.
                        CommonMethods.SetExactSearchConditional(ref search, dvGrid, conditions);
                        ViewState["advSearch"] = search;
                    }
                    else
                    {
                        search = ViewState["advSearch"] as SearchHelper;
                        CommonMethods.SetNoSearchSortValue(dvGrid, ref search, null);
                    }
                }
            }
            else
            {
                // No search is active: the saved advanced search is dropped and only sort values
                // are applied, taken from the grid and the quick search control.
                ViewState["advSearch"] = null;
                CommonMethods.SetNoSearchSortValue(dvGrid, ref search, SearchControl1);
            }
            #endregion
        }

        /// <summary>
        /// Passed to SetAdvSearchStatus by Search_Click. It returns the advanced panel to its empty
        /// state: the first item in the type and result lists, IP mode "Range", and empty text and
        /// IP boxes.
        /// </summary>
        private void ResetAdvanceContent()
        {
            ddlResult.ClearSelection();
            ddlResult.SelectedIndex = 0;
            ddlType.ClearSelection();
            ddlType.SelectedIndex = 0;
            DDlistIP.ClearSelection();
            DDlistIP.SelectedValue = "Range";
            TxtModel.Text = string.Empty;
            TxtFTime.Text = string.Empty;
            TxtTTime.Text = string.Empty;
            TxtDevName.Text = string.Empty;
            IP1.IP = string.Empty;
            IP2.IP = string.Empty;

        }

        /// <summary>
        /// 提供搜索和导出CVS字段属性名和列头的字典
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, string> GetSearchOrExportFieldDic()
        {
            // Keys are property names of ConfigBackupRestoreRecord and values are localized column
            // headers. The keys are the fields searched when no quick search field is chosen, and
            // the pairs give the CSV columns in ch. A new dictionary is built on each call.
            Dictionary<string, string> dicField = new Dictionary<string, string>()
            {
                { "ExecTime", Resources.Messages.FirmwareManagement_latestDate},
                { "DevName", Resources.Messages.Global_DHeader_SysName},
                { "DevIP", Resources.Messages.Global_DHeader_IP},
                { "DevMAC", Resources.Messages.Global_DHeader_MAC},
                { "DevModel", Resources.Messages.Global_DHeader_Model},
            };
            return dicField;
        }

        /// <summary>
        /// Builds the HTML for the result cell. Only the exact text "Success" gives the green
        /// success label; every other value, null included, falls to the red failed label. For
        /// example, "Failed" gives the failed text in #f12b2b.
        /// </summary>
        private string GetCfgResult(string result)
        {
            string strResult = string.Empty;
            string strColor = string.Empty;
            switch (result)
            {
                case "Success":
                    strResult = Resources.Messages.BackupResult_Success;
                    strColor = "#14cb01";
                    break;
                default:
                    strResult = Resources.Messages.BackupResult_Failed;
                    strColor = "#f12b2b";
                    break;
            }
            return string.Format("<span style='color:{1}'>{0}</span>", strResult, strColor);
        }

        /// <summary>
        /// 创建一个备份任务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnBackup_Click(object sender, EventArgs e)
        {
            // The restore control is hidden and the backup control reset and loaded before the
            // script opens the window, so the window shows default values after the UpdatePanel3
            // update.
            restoreTask.Visible = false;
            backupTask.Visible = true;
            backupTask.SetBackupTaskDefault();
            backupTask.DataLoad();
            ScriptManager.RegisterStartupScript(UpdatePanel3, UpdatePanel3.GetType(), CommonMethods.GetUniqueScriptName(),
                string.Format("resetTimeSchedule('timeSchedule');subWindowShow('createBackup','{0}');", Resources.Messages.Global_CreateNewTask), true);
        }

        protected void btnRestore_Click(object sender, EventArgs e)
        {
            // The restore control is made visible and reset, then openRestoreWindow opens it on
            // the client with the new-task title.
            restoreTask.Visible = true;
            restoreTask.SetRestoreTaskDefault();
            ScriptManager.RegisterStartupScript(UpdatePanel3, UpdatePanel3.GetType(), CommonMethods.GetUniqueScriptName(),
                string.Format("openRestoreWindow('{0}');", Resources.Messages.Global_CreateNewTask), true);
        }

        protected void Search_Click(object sender, EventArgs e)
        {
            // sender must be a LinkButton; its ClientID tells apart clear, advanced search and
            // either close button.
            string clickBtnID = (sender as LinkButton).ClientID;
            string functionScript = CommonMethods.SetAdvSearchStatus(
                clickBtnID.Equals(LbtnClear.ClientID),
                clickBtnID.Equals(LbtnSearch.ClientID),
                clickBtnID.Equals(LbtnAdvanceClose.ClientID) || clickBtnID.Equals(LbtnClose.ClientID),
                new Action(ResetAdvanceContent), "advanceSearch");
            // In single-IP mode, setSingleIPStatus() is put in front of the status script so it
            // runs first.
            if (DDlistIP.SelectedValue.Equals("IP"))
            {
                functionScript=string.Format("setSingleIPStatus();{0}", functionScript);
            }

            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), functionScript, true);

            // Page_Load has already run SetSearchConditional for this same postback, so this bind
            // uses the search that was just built.
            CommonPagerCfgMgr.DataBind(false);
        }

        /// <summary>
        /// The pager's retrieve callback: it fetches one page of history for the user's group with
        /// the current search, and the service sets pageCount.
        /// </summary>
        object ch(int pageSize, int pageIndex, out int pageCount)
        {
            pageCount = 0;
            List<ConfigBackupRestoreRecord> records = client.GetDevBackupHistory(out pageCount,
                pageIndex,
                pageSize,
                CommonMethods.UserGroupID, search);

            // The export content is rebuilt on every bind from the records fetched here, so it
            // holds the page being shown, with the columns from GetSearchOrExportFieldDic.
            CommonMethods.ExportToCsvFile(this, Resources.Messages.Global_Export_ConfigManagement, CommonMethods.GetCSVString(records, GetSearchOrExportFieldDic()), ExportToCsv1);
            return CommonMethods.GetDataSource(records, Constant.Twenty);
        }

        protected void btnExport_Click(object sender, EventArgs e)
        {
        }

        protected void dvGrid_Sorting(object sender, GridViewSortEventArgs e)
        {
            // The new sort column and direction go into search first, then the grid is rebound.
            CommonMethods.SetGridSortingValue(dvGrid, ref search, e);
            CommonPagerCfgMgr.DataBind(true);
        }

        protected void Grid_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Rows whose record has no DevId get their cells cleared and show no links.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                ConfigBackupRestoreRecord record = e.Row.DataItem as ConfigBackupRestoreRecord;
                if (!string.IsNullOrEmpty(record.DevId))
                {
                    HyperLink hlDevName = e.Row.FindControl("LinkToDevInfo") as HyperLink;
                    HyperLink hlDevIP = e.Row.FindControl("LinkToDevWeb") as HyperLink;
                    hlDevName.Text = CommonMethods.ShowNullText(record.DevName);
                    hlDevName.NavigateUrl = CommonMethods.GetNavigateUrl(Constant.Monitor, Constant.Monitor_DeviceDetail, "did", record.DevId, true);
                    hlDevName.ToolTip = Resources.Messages.Global_Link_DeviceDetail;
                    hlDevIP.ToolTip = Resources.Messages.Global_Link_WebPage;
                    hlDevIP.Text = record.DevIP;
                    // The IP link opens the device's own web page over plain http at its address.
                    hlDevIP.NavigateUrl = string.Format("http://{0}", record.DevIP);
                    // Cell indexes follow the grid's column order. Any Kind other than "Backup" is
                    // shown as restore.
                    e.Row.Cells[1].Text = record.Kind.Equals("Backup") ? Resources.Messages.Global_BackupRestore_Backup : Resources.Messages.Global_BackupRestore_Restore;
                    e.Row.Cells[6].Text = GetCfgResult(record.Status);
                }
                else
                {
                    CommonMethods.ClearCellContent(e.Row);
                }
            }
        }

        protected void Grid_PreRender(object sender, EventArgs e)
        {
            GridView gv = sender as GridView;
            // Moves the header row into a thead with th cells. This is skipped when the grid
            // rendered no header row.
            if (gv != null && gv.HeaderRow != null)
            {
                gv.HeaderRow.TableSection = TableRowSection.TableHeader;
                gv.UseAccessibleHeader = true;
            }
        }
    }

}
