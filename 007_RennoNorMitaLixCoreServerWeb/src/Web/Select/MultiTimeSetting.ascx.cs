/*
 * Collects a task's recurring schedule from form controls and turns it into values a caller can
 * store. The repeat selector (Daily, Weekly, Monthly, Specific) decides which inputs count.
 * GetExecDate writes an XML-like DateSetting string for the chosen mode, GetRetryTimes reads the
 * daily or weekly interval, and GetTaskEffect maps the selector onto EffectPeriod. In Specific
 * mode, OnLoad reads the semicolon-separated dates from TxtDates into the dates field and hooks
 * calendar day rendering, which draws a checkbox on each selectable day and ticks stored dates.
 * GetExecDate later sorts and writes that same list, so it relies on OnLoad having run in the same
 * request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using Resources;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class MultiTimeSetting : UserControl
    {
        /// <summary>
        /// Date strings as typed in TxtDates; null unless Specific mode is chosen and the box holds
        /// more than its prompt text.
        /// </summary>
        private List<string> dates;
        protected override void OnLoad(EventArgs e)
        {
            if (DownListRepeatSel.SelectedValue.Equals("Specific"))
            {
                // The prompt text counts as no dates chosen.
                if (!TxtDates.Text.Equals(Messages.MultiTimeSetting_chooseDays))
                {
                    dates = TxtDates.Text.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                }
                // The day-render handler is attached only in Specific mode; other modes render the
                // calendar's default cells.
                CalendarMulti.DayRender += new DayRenderEventHandler(CalendarMulti_DayRender);
                // Registered on UpdatePanel4 so the hideOtherMonth and addDoneBtn client functions
                // run again after each partial update of the calendar.
                ScriptManager.RegisterStartupScript(UpdatePanel4, UpdatePanel4.GetType(), CommonMethods.GetUniqueScriptName(), "hideOtherMonth();addDoneBtn();", true);
            }
        }
        /// <summary>
        /// 获取重复次数
        /// </summary>
        /// <returns></returns>
        public int GetRetryTimes()
        {
            int times;
            // Every mode other than Daily reads the weekly box, Monthly and Specific included;
            // empty or non-numeric text gives 0.
            if (int.TryParse(DownListRepeatSel.SelectedValue.Equals("Daily") ? TxtEveryDay.Text : TxtEveryWeek.Text, out times))
            {
                return times;
            }
            return 0;
        }

        public string GetExecTime()
        {
            return TxtExecute.Text;
        }

        /// <summary>
        /// Example for Weekly with interval 2 and two days ticked:
        /// "&lt;DateSetting&gt;&lt;Interval&gt;2&lt;/Interval&gt;&lt;WeekDayList&gt;a,b,&lt;/WeekDayList&gt;&lt;/DateSetting&gt;",
        /// where each list keeps a trailing comma. errorMsg is always set to empty.
        /// </summary>
        public string GetExecDate(out string errorMsg)
        {
            StringBuilder date = new StringBuilder();
            date.Append("<DateSetting>");
            errorMsg = string.Empty;
            // A selector value matching no case yields just "<DateSetting></DateSetting>".
            switch (DownListRepeatSel.SelectedValue)
            {
                case "Daily":
                    {
                        date.Append("<Interval>");
                        // The interval text is written as typed, without parsing.
                        date.Append(TxtEveryDay.Text);
                        date.Append("</Interval>");
                        break;
                    }
                case "Weekly":
                    {
                        date.Append("<Interval>");
                        date.Append(TxtEveryWeek.Text);
                        date.Append("</Interval>");
                        date.Append("<WeekDayList>");
                        foreach (ListItem item in CkBoxListWeek.Items)
                        {
                            if (item.Selected)
                            {
                                date.Append(item.Value);
                                date.Append(",");
                            }
                        }
                        date.Append("</WeekDayList>");
                        break;
                    }
                case "Monthly":
                    {
                        date.Append("<MonthList>");
                        // With "AllMonth", every month item is written whether or not it is
                        // ticked.
                        bool isAllMonth = DownListSelMonth.SelectedValue.Equals("AllMonth");
                        if (isAllMonth)
                        {
                            foreach (ListItem item in CkBoxListMonthes.Items)
                            {
                                date.Append(item.Value);
                                date.Append(",");
                            }
                        }
                        else
                        {
                            foreach (ListItem item in CkBoxListMonthes.Items)
                            {
                                if (item.Selected)
                                {
                                    date.Append(item.Value);
                                    date.Append(",");
                                }
                            }
                        }
                        date.Append("</MonthList>");
                        date.Append("<DayList>");
                        // With "AllDays", every day item is written whether or not it is ticked.
                        bool isAllDays = DownListSelDayRep.SelectedValue.Equals("AllDays");
                        if (isAllDays)
                        {
                            foreach (ListItem item in CkBoxListDays.Items)
                            {
                                date.Append(item.Value);
                                date.Append(",");
                            }
                        }
                        else
                        {
                            foreach (ListItem item in CkBoxListDays.Items)
                            {
                                if (item.Selected)
                                {
                                    date.Append(item.Value);
                                    date.Append(",");
                                }
                            }
                        }
                        date.Append("</DayList>");
                        break;
                    }
                case "Specific":
                    {
                        // With no stored dates, the ExecDateList element is left out entirely.
                        if (dates == null) { break; }
                        date.Append("<ExecDateList>");
                        List<DateTime> ddd = new List<DateTime>();
                        foreach (string d in dates)
                        {
                            // DateTime.Parse uses the current culture and throws FormatException
                            // on an entry it cannot read.
                            ddd.Add(DateTime.Parse(d));
                        }
                        // Sorting the parsed values writes the dates in time order whatever their
                        // order in TxtDates; ToShortDateString then formats each one in the
                        // current culture.
                        ddd.Sort();
                        foreach (DateTime d in ddd)
                        {
                            date.Append(d.ToShortDateString());
                            date.Append(",");
                        }
                        date.Append("</ExecDateList>");
                        break;
                    }
            }
            date.Append("</DateSetting>");
            return date.ToString();
        }
        /// <summary>
        /// 获取任务的生效周期
        /// </summary>
        /// <returns>生效周期</returns>
        public EffectPeriod GetTaskEffect()
        {
            // Depends on the selector values matching EffectPeriod names; Enum.Parse throws
            // ArgumentException otherwise.
            return (EffectPeriod)Enum.Parse(typeof(EffectPeriod), DownListRepeatSel.SelectedValue);
        }
        /// <summary>
        /// 获取任务开始日期
        /// </summary>
        /// <returns>任务开始日期</returns>
        public DateTime? GetStartDate()
        {
            DateTime startTime;
            // Null when the box is empty or cannot be parsed.
            return DateTime.TryParse(TxtStartDate.Text, out startTime) ? (DateTime?)startTime : null;
        }
        /// <summary>
        /// 获取任务结束日期
        /// </summary>
        /// <returns>任务结束日期</returns>
        public DateTime? GetEndDate()
        {
            // The "never" option wins over any date typed in TxtEndDate.
            if (RBtnTaskEndNever.Checked)
            {
                return null;
            }
            DateTime endTime;
            return DateTime.TryParse(TxtEndDate.Text, out endTime) ? (DateTime?)endTime : null;
        }

        protected void LbtnPostBack_Click(object sender, EventArgs e)
        {
            // Moves the calendar to the current month and selects today.
            this.CalendarMulti.SelectedDate = DateTime.Now;
            this.CalendarMulti.VisibleDate = DateTime.Now;
        }

        private void CalendarMulti_DayRender(object sender, DayRenderEventArgs e)
        {
            // The cell's default content is replaced with just the day number, which removes its
            // selection link.
            e.Cell.Controls.Clear();
            e.Cell.Controls.Add(new LiteralControl(e.Day.DayNumberText));
            // Days before today get no checkbox and cannot be selected.
            if (e.Day.Date < DateTime.Now.Date)
            {
                e.Day.IsSelectable = false;
                return;
            }
            HtmlInputCheckBox chk = new HtmlInputCheckBox();
            // The checkbox ID is the date as "yyyy.MM.dd", and an entry in TxtDates must match
            // that exact string for the box to start ticked.
            chk.ID = e.Day.Date.ToString("yyyy.MM.dd");
            chk.Attributes.Add("onclick", "checkboxClick(this);");
            e.Cell.Controls.AddAt(0, chk);
            e.Cell.HorizontalAlign = HorizontalAlign.Left;
            if (dates != null && dates.Any() && dates.Contains(chk.ID))
            {
                chk.Checked = true;
            }
        }
        protected void CalendarMulti_PreRender(object sender, EventArgs e)
        {
        }
    }
}
