/*
 * Shows a scheduled task's execution settings as read-only labels, and provides a grid for picking
 * one device. InitView picks one of five panels from the task's effect period and fills its labels
 * from the task fields. For recurring modes it parses the ExecDate XML, and the private converters
 * turn its comma-separated day, weekday, month and date lists into display text. SingleDevSelect
 * fills its grid from whatever DevRetrieve delegate the host page sets. Its OnLoad sets up the
 * search state, and each search rebinds the grid, notifies ClientScript subscribers and clears the
 * selected device id held in a hidden field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using System.Xml;
using RennoNor.MitaLix.Common.Tools;
using RennoNor.MitaLix.CoreServerWeb.Common;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class TaskExecuteSettingsControl : System.Web.UI.UserControl
    {
        /// <summary>
        /// Chooses what the once-time panel shows: when true, Label1 is hidden and the time comes
        /// from ExecDate and ExecTime, or the immediate message; when false, it comes from
        /// StartTime.
        /// </summary>
        public bool IsConfirm { get; set; }
        public void InitView(Task task)
        {
            Label1.Visible = !IsConfirm;
            XmlDocument taskXml = null;
            // Each handled case sets display:block on exactly one of the five panels and
            // display:none on the other four; an unlisted period leaves both the panel styles and
            // the labels as they are.
            switch (task.TaskEffect)
            {
                case EffectPeriod.Immediate:
                // Immediate and Once share the once-time panel and differ only in the confirm-mode
                // text.
                case EffectPeriod.Once:
                    divOnceTime.Attributes.CssStyle["display"] = "block";
                    divDaily.Attributes.CssStyle["display"] = "none";
                    divWeekly.Attributes.CssStyle["display"] = "none";
                    divMonthly.Attributes.CssStyle["display"] = "none";
                    divSpecificDays.Attributes.CssStyle["display"] = "none";
                    if (IsConfirm)
                    {
                        if (task.TaskEffect == EffectPeriod.Immediate)
                            lblExecuteTime.Text = Resources.Messages.TaskExecuteSettings_immediate;
                        else
                        {
                            // Takes the ten characters starting at index 27 of ExecDate and joins
                            // them with ExecTime before parsing, so ExecDate must be at least 37
                            // characters long or Substring throws ArgumentOutOfRangeException.
                            string execTime = string.Format("{0} {1}", task.ExecDate.Substring(27, 10), task.ExecTime);
                            lblExecuteTime.Text = Convert.ToDateTime(execTime).ToString("yyyy-MM-dd HH:mm");
                        }
                    }
                    else
                        lblExecuteTime.Text = Convert.ToDateTime(task.StartTime).ToString("yyyy-MM-dd HH:mm");
                    // ActiveSpan is shown as a count followed by the minutes unit text.
                    lblExpiredAfter.Text = string.Format("{0} {1}", task.ActiveSpan.ToString(), Resources.Messages.SingleTimeSetting_Mins);
                    break;
                case EffectPeriod.Daily:
                    divOnceTime.Attributes.CssStyle["display"] = "none";
                    divDaily.Attributes.CssStyle["display"] = "block";
                    divWeekly.Attributes.CssStyle["display"] = "none";
                    divMonthly.Attributes.CssStyle["display"] = "none";
                    divSpecificDays.Attributes.CssStyle["display"] = "none";
                    lblDailyTime.Text = task.ExecTime;
                    // The recurring cases parse ExecDate as XML; SelectSingleNode returns null for
                    // a missing node, so reading InnerXml then throws NullReferenceException.
                    taskXml = XmlUtils.StringToXmlDocument(task.ExecDate);
                    lblDailyEvery.Text = string.Format("{0} {1}", taskXml.SelectSingleNode("DateSetting/Interval").InnerXml, Resources.Messages.TaskExecuteSettings_Days);
                    lblDailyFrom.Text = Convert.ToDateTime(task.StartTime).ToString("yyyy-MM-dd");
                    // A null EndTime means the schedule has no end and shows the never-end text
                    // instead of a date.
                    lblDailyTo.Text = task.EndTime == null ? Resources.Messages.TaskExecuteSettings_neverEnd : Convert.ToDateTime(task.EndTime).ToString("yyyy-MM-dd");
                    break;
                case EffectPeriod.Weekly:
                    divOnceTime.Attributes.CssStyle["display"] = "none";
                    divDaily.Attributes.CssStyle["display"] = "none";
                    divWeekly.Attributes.CssStyle["display"] = "block";
                    divMonthly.Attributes.CssStyle["display"] = "none";
                    divSpecificDays.Attributes.CssStyle["display"] = "none";
                    lblWeeklyTime.Text = task.ExecTime;
                    taskXml = XmlUtils.StringToXmlDocument(task.ExecDate);
                    // WeekDayList holds weekday numbers from 1 to 7, which ConvertToWeek turns
                    // into short names.
                    lblWeeklyDay.Text = ConvertToWeek(taskXml.SelectSingleNode("DateSetting/WeekDayList").InnerXml);
                    lblWeeklyEvery.Text = string.Format("{0} {1}", taskXml.SelectSingleNode("DateSetting/Interval").InnerXml, Resources.Messages.TaskExecuteSettings_Weeks);
                    lblWeeklyFrom.Text = Convert.ToDateTime(task.StartTime).ToString("yyyy-MM-dd");
                    lblWeeklyTo.Text = task.EndTime == null ? Resources.Messages.TaskExecuteSettings_neverEnd : Convert.ToDateTime(task.EndTime).ToString("yyyy-MM-dd");
                    break;
                case EffectPeriod.Monthly:
                    divOnceTime.Attributes.CssStyle["display"] = "none";
                    divDaily.Attributes.CssStyle["display"] = "none";
                    divWeekly.Attributes.CssStyle["display"] = "none";
                    divMonthly.Attributes.CssStyle["display"] = "block";
                    divSpecificDays.Attributes.CssStyle["display"] = "none";
                    lblMonthlyTime.Text = task.ExecTime;
                    taskXml = XmlUtils.StringToXmlDocument(task.ExecDate);
                    // DayList holds days of the month and may include the word Last; it is
                    // compressed into ranges by ConvertToAbbreviation.
                    lblMonthlyDay.Text = ConvertToAbbreviation(taskXml.SelectSingleNode("DateSetting/DayList").InnerXml);
                    lblMonthlyMonth.Text = ConvertToMonth(taskXml.SelectSingleNode("DateSetting/MonthList").InnerXml);
                    lblMonthlyFrom.Text = Convert.ToDateTime(task.StartTime).ToString("yyyy-MM-dd");
                    lblMonthlyTo.Text = task.EndTime == null ? Resources.Messages.TaskExecuteSettings_neverEnd : Convert.ToDateTime(task.EndTime).ToString("yyyy-MM-dd");
                    break;
                case EffectPeriod.Specific:
                    divOnceTime.Attributes.CssStyle["display"] = "none";
                    divDaily.Attributes.CssStyle["display"] = "none";
                    divWeekly.Attributes.CssStyle["display"] = "none";
                    divMonthly.Attributes.CssStyle["display"] = "none";
                    divSpecificDays.Attributes.CssStyle["display"] = "block";
                    lblSpecificDaysTime.Text = task.ExecTime;
                    taskXml = XmlUtils.StringToXmlDocument(task.ExecDate);
                    // ExecDateList is a comma-separated list of dates, each reformatted as
                    // yyyy-MM-dd.
                    lblSpecificDaysOn.Text = ConvertToDate(taskXml.SelectSingleNode("DateSetting/ExecDateList").InnerXml);
                    break;
                default:
                    break;
            }
        }



        /// <summary>
        /// Compresses a comma-separated list of ascending day numbers into single days and dash
        /// ranges, and adds the last-day text when the item Last appears. Traced for
        /// "1,2,3,5,Last": 1 becomes prev; 2 and 3 fill l_tmp with [1,2,3]; 5 breaks the run, so
        /// "1-3" and "5" are added; Last sets the flag. The result is "1-3,5," followed by the
        /// last-day text.
        /// </summary>
        private string ConvertToAbbreviation(string strDateTimes)
        {
            if (string.IsNullOrEmpty(strDateTimes))
                return strDateTimes;
            List<string> list_result = new List<string>();
            List<int> l_tmp = new List<int>();
            // prev == 0 marks that no number has been read yet, so the first number only sets
            // prev.
            int prev = 0;
            int thisnumber = 0;
            bool isLastDay = false;
            foreach (var item in strDateTimes.Split(','))
            {
                if (string.IsNullOrEmpty(item))
                {//为空字符
                    // An empty item, such as the one after a trailing comma, adds prev as a single
                    // day when no run is pending and prev is not already listed.
                    if (l_tmp.Count == 0 && !list_result.Contains(prev.ToString()))
                        list_result.Add(prev.ToString());
                    continue;
                }
                if (item == "Last")
                {
                    isLastDay = true;
                    continue;
                }
                thisnumber = Convert.ToInt32(item);
                if (prev != 0)
                {//非第一个数字
                    if (prev + 1 == thisnumber)
                    {//与上一个数字连续
                        // prev may already have been added as a single day when the previous run
                        // broke; for example, in "1,2,5,6" the 5 is removed again here so that
                        // "5-6" can be built.
                        if (list_result.Contains(prev.ToString()))
                            list_result.Remove(prev.ToString());
                        if (!l_tmp.Contains(prev))
                            l_tmp.Add(prev);
                        l_tmp.Add(thisnumber);
                    }
                    else
                    {
                        if (l_tmp.Count > 0)
                        {//存在连续的数字
                            // Closing a run also adds the current number at once, because it is
                            // not consecutive with the run that just ended.
                            list_result.Add(string.Format("{0}-{1}", l_tmp[0], l_tmp[l_tmp.Count - 1]));
                            l_tmp.Clear();
                            list_result.Add(thisnumber.ToString());
                        }
                        else
                        {
                            if (!list_result.Contains(prev.ToString()))
                                list_result.Add(prev.ToString());
                        }
                    }
                }
                prev = thisnumber;
            }
            // Flushes a run that reaches the end of the input, since no later number closed it.
            if (l_tmp.Count > 0)
                list_result.Add(string.Format("{0}-{1}", l_tmp[0], l_tmp[l_tmp.Count - 1]));
            if (isLastDay)
                list_result.Add(Resources.Messages.TaskExecuteSettings_LastDay);
            return string.Join(",", list_result.ToArray());
        }
        /// <summary>
        /// Unparseable date items make Convert.ToDateTime throw; empty items are skipped.
        /// </summary>
        private string ConvertToDate(string strDate)
        {
            if (string.IsNullOrEmpty(strDate))
                return strDate;
            List<string> list_result = new List<string>();
            foreach (var item in strDate.Split(','))
            {
                if (!string.IsNullOrEmpty(item))
                    list_result.Add(Convert.ToDateTime(item).ToString("yyyy-MM-dd"));
            }
            return string.Join(", ", list_result.ToArray());
        }
        /// <summary>
        /// Maps 1 to 7 (Monday to Sunday) onto the weekday resource texts, shortening each by
        /// replacing a trailing part with a dot; a value of Monday gives Mon. Resource text that
        /// lacks that part stays unchanged, and numbers outside 1 to 7 are dropped.
        /// </summary>
        private string ConvertToWeek(string strWeek)
        {
            if (string.IsNullOrEmpty(strWeek))
                return strWeek;
            List<string> list_result = new List<string>();
            foreach (var item in strWeek.Split(','))
            {
                switch (item)
                {
                    case "1":
                        list_result.Add(Resources.Messages.Global_Monday.Replace("day","."));
                        break;
                    case "2":
                        list_result.Add(Resources.Messages.Global_Tuesday.Replace("day", "."));
                        break;
                    case "3":
                        list_result.Add(Resources.Messages.Global_Wednesday.Replace("nesday", "."));
                        break;
                    case "4":
                        list_result.Add(Resources.Messages.Global_Thursday.Replace("sday", "."));
                        break;
                    case "5":
                        list_result.Add(Resources.Messages.Global_Friday.Replace("day", "."));
                        break;
                    case "6":
                        list_result.Add(Resources.Messages.Global_Saturday.Replace("urday", "."));
                        break;
                    case "7":
                        list_result.Add(Resources.Messages.Global_Sunday.Replace("day", "."));
                        break;
                    default:
                        break;
                }
            }
            // Items are joined with a full-width comma and a space, and ".，" is then collapsed to
            // ".". Dot-ended short names are therefore separated only by a space, as in "Mon.
            // Tue.", while unshortened names keep the comma.
            return string.Join("， ", list_result.ToArray()).Replace(".，", ".");
        }
        /// <summary>
        /// Month numbers 1 to 12 become the month resource texts joined by spaces; any other value
        /// is dropped.
        /// </summary>
        private string ConvertToMonth(string strMonth)
        {
            if (string.IsNullOrEmpty(strMonth))
                return strMonth;
            List<string> list_result = new List<string>();
            foreach (var item in strMonth.Split(','))
            {
                switch (item)
                {
                    case "1":
                        list_result.Add(Resources.Messages.Global_Jan);
                        break;
                    case "2":
                        list_result.Add(Resources.Messages.Global_Feb);
                        break;
                    case "3":
                        list_result.Add(Resources.Messages.Global_Mar);
                        break;
                    case "4":
                        list_result.Add(Resources.Messages.Global_Apr);
                        break;
                    case "5":
                        list_result.Add(Resources.Messages.Global_May);
                        break;
                    case "6":
                        list_result.Add(Resources.Messages.Global_Jun);
                        break;
                    case "7":
                        list_result.Add(Resources.Messages.Global_Jul);
                        break;
                    case "8":
                        list_result.Add(Resources.Messages.Global_Aug);
                        break;
                    case "9":
                        list_result.Add(Resources.Messages.Global_Sep);
                        break;
                    case "10":
                        list_result.Add(Resources.Messages.Global_Oct);
                        break;
                    case "11":
                        list_result.Add(Resources.Messages.Global_Nov);
                        break;
                    case "12":
                        list_result.Add(Resources.Messages.Global_Dec);
                        break;
                    default:
                        break;
                }
            }
            return string.Join(" ", list_result.ToArray());
        }

    }

    public partial class SingleDevSelect : System.Web.UI.UserControl
    {
        /// <summary>
        /// Static, so every instance of the control shares the one client read from
        /// DataPool.DevClient when the type is first initialized.
        /// </summary>
        private static DeviceManagerClient client = DataPool.DevClient;

        /// <summary>
        /// Search state for this control instance: OnLoad passes it by ref to be set up, and
        /// ClearSearch resets it to null.
        /// </summary>
        private SearchHelper devSearch;

        /// <summary>
        /// 清除为搜索设备而缓存的数据
        /// </summary>
        public void ClearSearch()
        {
            devSearch = null;
            SearchCtrlSingleDev.SearchValue = string.Empty;
            SearchCtrlSingleDev.SetSearchAndCloseVisibleStatus(false, false);
        }

        /// <summary>
        /// 绑定单个设备数据到GridView
        /// </summary>
        public void BindSingleDevData()
        {
            // DevRetrieve must be assigned before this is called; invoking a null delegate throws
            // NullReferenceException.
            GridSingleDevs.DataSource = DevRetrieve();
            GridSingleDevs.DataBind();

            // Moves the header row into a table header section at PreRender, after the DataBind
            // above has created it.
            GridSingleDevs.PreRender += new EventHandler(GridSingleDevs_PreRender);
            // A unique script name on each call keeps repeated registrations in one request from
            // replacing each other.
            ScriptManager.RegisterStartupScript(Parent.Page, Parent.Page.GetType(), CommonMethods.GetUniqueScriptName(), "fixGridHeader('selectDevData');", true);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Name, IP and Model are the fields the search box matches against.
            CommonMethods.SetNoExactSearchAndClearConditional(ref devSearch, SearchCtrlSingleDev, GridSingleDevs, new List<string> { "Name", "IP", "Model" });
        }

        /// <summary>
        /// The returned object is used directly as the grid's DataSource, so it must be something
        /// GridView can bind, such as an enumerable of device objects.
        /// </summary>
        public delegate object DevSource();

        public SingleDevSelect.DevSource DevRetrieve { get; set; }

        /// <summary>
        /// Kept in a hidden field, so the value posts back with the form and client script can
        /// change it.
        /// </summary>
        public string SelectedDevId
        {
            get { return HFSelectedDevId.Value; }
            set { HFSelectedDevId.Value = value; }
        }

        /// <summary>
        /// Read-only in effect: the setter does nothing, so devSearch changes only through OnLoad
        /// and ClearSearch.
        /// </summary>
        public SearchHelper SingleDevSearch
        {
            get { return devSearch; }
            set { }
        }

        public string RadioClickEvt
        {
            set
            {
                // The appended "return false" makes the client click run the given script without
                // the LinkButton posting back.
                LbtnRadioEvt.OnClientClick = string.Format("{0};return false", value);
            }
        }

        /// <summary>
        /// 客户端脚本方法事件
        /// </summary>
        public event Action ClientScript;

        /// <summary>
        /// Runs for each row created during DataBind; header and footer rows are skipped.
        /// </summary>
        protected void GridSingleDevs_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;
            if (row.RowType == DataControlRowType.DataRow)
            {
                // DataItem is read as dynamic, so Name, IP, _id, Identify and Model or Module are
                // resolved at run time, and a missing member throws RuntimeBinderException.
                dynamic dev = row.DataItem;

                HyperLink linkIp = row.FindControl("LinkToDevInfo") as HyperLink;
                HyperLink linkName = row.FindControl("LinkToDevWeb") as HyperLink;

                CommonMethods.SetIPAndNameLinkStatus(linkName, linkIp, dev.Name, dev.IP, dev._id, dev.Identify);

                // 产品型号
                TableCell modeCellmodeCell = row.Cells[3];
                // Cell 3 holds the product model; PermDevice items store it in Module, and all
                // other items store it in Model.
                modeCellmodeCell.Text = dev is PermDevice ? dev.Module : dev.Model;
            }
        }

        private void GridSingleDevs_PreRender(object sender, EventArgs e)
        {
            // Rendering the header inside a thead element separates it from the data rows in the
            // markup.
            GridSingleDevs.HeaderRow.TableSection = TableRowSection.TableHeader;
        }

        protected void SingleDev_Search(object sender, EventArgs e)
        {
            BindSingleDevData();

            // 客户端脚本方法执行
            if (ClientScript != null)
                ClientScript();

            // 搜索后重置选择的radio选项
            HFSelectedDevId.Value = string.Empty;
            // Here the wrapper's rendered ClientID is passed to fixGridHeader, whereas
            // BindSingleDevData passes the literal selectDevData.
            ScriptManager.RegisterStartupScript(Parent.Page, Parent.Page.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("fixGridHeader('{0}');", selectDevDataWrap.ClientID), true);
        }
    }
}
