namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using RennoNor.MitaLix.CoreServerWeb.Common;
    using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

    /// <summary>
    /// Threshold rules of a numeric sensor: per sensor value (chosen in the list), and per event
    /// level (critical, warning, info) whether it is on, the comparison, the threshold, how many
    /// readings in a row raise it, and its escalation.
    /// </summary>
    public partial class EventSettingControl1 : UserControl
    {
        private static readonly EventLevelType[] Levels = { EventLevelType.Critical, EventLevelType.Warning, EventLevelType.Info };

        private DeviceManagerClient client = DataPool.DevClient;

        public SensorType SensorType
        {
            get { return ViewState["SensorType"] == null ? SensorType.Null : (SensorType)ViewState["SensorType"]; }
            set { ViewState["SensorType"] = value; }
        }

        /// <summary>
        /// The rules of every value of the profile (the rows show those of the value in Field).
        /// </summary>
        private List<EventSetting> Rules
        {
            get { return ViewState["Rules"] as List<EventSetting> ?? new List<EventSetting>(); }
            set { ViewState["Rules"] = value; }
        }

        /// <summary>
        /// The value whose rules the rows show.
        /// </summary>
        private string Field
        {
            get { return ViewState["Field"] as string; }
            set { ViewState["Field"] = value; }
        }

        /// <summary>
        /// Lists the values the sensor type reports, unless a custom sensor's field was set.
        /// </summary>
        public void CreateSensorParameterTabs()
        {
            if (ViewState["ParaOf"] != null && (SensorType)ViewState["ParaOf"] == SensorType)
            {
                return;
            }
            ViewState["ParaOf"] = SensorType;
            DDListParameter.Items.Clear();
            Dictionary<object, object> paras = client.GetSensorParaHash(SensorType, Preferences.LoadLanguageFromCookie()) ?? new Dictionary<object, object>();
            foreach (var para in paras)
            {
                DDListParameter.Items.Add(new ListItem(Convert.ToString(para.Value), Convert.ToString(para.Key)));
            }
        }

        /// <summary>
        /// One row per event level, bound once (the rows then live in view state).
        /// </summary>
        public void CreateEventLevelTabs()
        {
            if (RptLevels.Items.Count == 0)
            {
                RptLevels.DataSource = Levels;
                RptLevels.DataBind();
            }
        }

        /// <summary>
        /// The inputs of a level follow its on/off box.
        /// </summary>
        public void HandlePageContrl()
        {
            foreach (RepeaterItem item in RptLevels.Items)
            {
                bool on = (item.FindControl("ChkStatus") as CheckBox).Checked;
                foreach (string id in new[] { "DDListExpr", "TxtValue", "TxtTimes", "ChkEsc", "TxtEscTimes" })
                {
                    (item.FindControl(id) as WebControl).Enabled = on;
                }
            }
        }

        /// <summary>
        /// Empty rules for a new profile.
        /// </summary>
        public void InitView()
        {
            CreateEventLevelTabs();
            Rules = null;
            ShowRows(DDListParameter.SelectedValue);
        }

        /// <summary>
        /// A custom sensor watches the one field its attributes name, in their unit.
        /// </summary>
        public void ChangeParameter(string sensorField, string unit)
        {
            if (!string.IsNullOrEmpty(sensorField))
            {
                DDListParameter.Items.Clear();
                DDListParameter.Items.Add(new ListItem(sensorField, sensorField));
                ViewState["ParaOf"] = SensorType;
            }
            LabUnit.Text = unit == "-" ? string.Empty : unit;
        }

        public void SetValueToPageControl(EventProfileInfo profile)
        {
            CreateEventLevelTabs();
            Rules = (profile.EventSettingInfo ?? new List<EventSettingBase>()).OfType<EventSetting>().ToList();
            EventSetting first = Rules.FirstOrDefault();
            if (first != null && DDListParameter.Items.FindByValue(first.SensorField ?? string.Empty) != null)
            {
                DDListParameter.SelectedValue = first.SensorField;
            }
            ShowRows(DDListParameter.SelectedValue);
        }

        /// <summary>
        /// Writes the rules of every value into the profile; an edited profile keeps the ids of its rules.
        /// </summary>
        public void GetPageControlValue(EventProfileInfo profile, bool isEdit)
        {
            List<EventSetting> rules = KeepShownRows();
            if (!isEdit)
            {
                rules.ForEach(s => s._id = null);
            }
            profile.EventSettingInfo = rules.Cast<EventSettingBase>().ToList();
        }

        /// <summary>
        /// Another value chosen: the rows typed for the one shown are kept, and the chosen value's rules shown. The list posts
        /// back only after the client check that Next makes (Submit), so a threshold that its box refuses is never kept.
        /// </summary>
        protected void DDListParameter_SelectedIndexChanged(object sender, EventArgs e)
        {
            KeepShownRows();
            ShowRows(DDListParameter.SelectedValue);
        }

        private void ShowRows(string field)
        {
            Field = field;
            List<EventSetting> rules = Rules;
            foreach (RepeaterItem item in RptLevels.Items)
            {
                SetRow(item, rules.FirstOrDefault(s => s.SensorField == field && s.EventLevel == LevelOf(item)));
            }
            HandlePageContrl();
        }

        /// <summary>
        /// Puts the rows into the rules as those of the value they show, in the place of the ones they were loaded from.
        /// </summary>
        private List<EventSetting> KeepShownRows()
        {
            List<EventSetting> rules = Rules;
            string field = Field;
            foreach (RepeaterItem item in RptLevels.Items)
            {
                EventLevelType level = LevelOf(item);
                int at = rules.FindIndex(s => s.SensorField == field && s.EventLevel == level);
                double value;
                // A threshold with a unit (a number, a comma and K, M or G: "800,M", as EventHandle's ChangeUnit reads
                // it) is stored as typed; a plain one as a number.
                string typed = (item.FindControl("TxtValue") as TextBox).Text.Trim();
                double.TryParse((item.FindControl("TxtValue") as TextBox).Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value);
                EventSetting row = new EventSetting
                {
                    _id = at < 0 ? null : rules[at]._id,
                    EventLevel = level,
                    EventLevelStatus = (item.FindControl("ChkStatus") as CheckBox).Checked,
                    ValueType = EventValueType.Number,
                    Expression = (CompareExpressionType)Enum.Parse(typeof(CompareExpressionType), (item.FindControl("DDListExpr") as DropDownList).SelectedValue),
                    SensorField = field,
                    SettingValue = typed.Contains(",") ? (object)typed : value,
                    RepeatTimes = ToInt((item.FindControl("TxtTimes") as TextBox).Text, 1),
                    EscStatus = (item.FindControl("ChkEsc") as CheckBox).Checked,
                    EscRepeatTimes = ToInt((item.FindControl("TxtEscTimes") as TextBox).Text, 0),
                };
                if (at < 0)
                {
                    rules.Add(row);
                }
                else
                {
                    rules[at] = row;
                }
            }
            Rules = rules;
            return rules;
        }

        protected void RptLevels_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            EventLevelType level = (EventLevelType)e.Item.DataItem;
            (e.Item.FindControl("HidLevel") as HiddenField).Value = level.ToString();
            (e.Item.FindControl("LabLevel") as Label).Text = CommonMethods.GetEventLevelTypeString(level);
            DropDownList expr = e.Item.FindControl("DDListExpr") as DropDownList;
            expr.Items.Add(new ListItem(">=", CompareExpressionType.GE.ToString()));
            expr.Items.Add(new ListItem("<=", CompareExpressionType.LE.ToString()));
            expr.Items.Add(new ListItem("=", CompareExpressionType.Equal.ToString()));
        }

        private static EventLevelType LevelOf(RepeaterItem item)
        {
            return (EventLevelType)Enum.Parse(typeof(EventLevelType), (item.FindControl("HidLevel") as HiddenField).Value);
        }

        private static void SetRow(RepeaterItem item, EventSetting setting)
        {
            (item.FindControl("ChkStatus") as CheckBox).Checked = setting != null && setting.EventLevelStatus;
            (item.FindControl("DDListExpr") as DropDownList).SelectedValue = (setting == null ? CompareExpressionType.GE : setting.Expression).ToString();
            (item.FindControl("TxtValue") as TextBox).Text = setting == null ? string.Empty : Convert.ToString(setting.SettingValue, CultureInfo.CurrentCulture);
            (item.FindControl("TxtTimes") as TextBox).Text = setting == null ? "1" : setting.RepeatTimes.ToString(CultureInfo.CurrentCulture);
            (item.FindControl("ChkEsc") as CheckBox).Checked = setting != null && setting.EscStatus;
            (item.FindControl("TxtEscTimes") as TextBox).Text = setting == null ? string.Empty : setting.EscRepeatTimes.ToString(CultureInfo.CurrentCulture);
        }

        private static int ToInt(string text, int fallback)
        {
            int value;
            return int.TryParse(text, out value) ? value : fallback;
        }
    }
}
