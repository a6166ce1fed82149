namespace RennoNor.MitaLix.CoreServerWeb.Common
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Web;
    using System.Web.UI.WebControls;
    using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
    using RennoNor.MitaLix.CoreServerWeb.Web.Select;

    /// <summary>
    /// Text, number, date and image helpers of the lists and dashboards.
    /// </summary>
    public static partial class CommonMethods
    {
        private static readonly string[] UnitPrefixes = { string.Empty, "K", "M", "G", "T", "P" };

        #region Texts

        /// <summary>
        /// The text, or the null text when it is empty.
        /// </summary>
        public static string ShowNullText(this string text)
        {
            return ShowNullText(text, null, null, false);
        }

        public static string ShowNullText(this string text, bool encode)
        {
            return ShowNullText(text, null, null, encode);
        }

        public static string ShowNullText(this string text, WebControl ctrl)
        {
            return ShowNullText(text, ctrl, null, false);
        }

        /// <summary>
        /// The text (HTML-encoded with encode), or the null text when it is empty. A text longer
        /// than maxLength is cut with "..." and shown whole in the control's tooltip.
        /// </summary>
        public static string ShowNullText(this string text, WebControl ctrl, int? maxLength, bool encode = false)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return Resources.Messages.Global_NullText;
            }
            string shown = text;
            if (maxLength.HasValue && text.Length > maxLength.Value)
            {
                shown = text.Substring(0, maxLength.Value) + "...";
                if (ctrl != null)
                {
                    ctrl.ToolTip = text;
                }
            }
            return encode ? HttpUtility.HtmlEncode(shown) : shown;
        }

        /// <summary>
        /// The formatted value, or the null text when the value is missing.
        /// </summary>
        public static string ShowNullText(this string format, object arg0)
        {
            return IsEmptyValue(arg0) ? Resources.Messages.Global_NullText : string.Format(format, arg0);
        }

        public static string ShowNullText(this string format, object arg0, object arg1)
        {
            return IsEmptyValue(arg0) && IsEmptyValue(arg1) ? Resources.Messages.Global_NullText : string.Format(format, arg0, arg1);
        }

        private static bool IsEmptyValue(object value)
        {
            return value == null || string.IsNullOrWhiteSpace(value.ToString());
        }

        /// <summary>
        /// "name(ip)"; the name alone without an IP, the IP alone without a name.
        /// </summary>
        public static string GetFormatName(string name, string ip, bool encode = false)
        {
            string text = string.IsNullOrEmpty(name) ? ip : (string.IsNullOrEmpty(ip) ? name : string.Format("{0}({1})", name, ip));
            return ShowNullText(text, encode);
        }

        public static string GetDevFormatName(PermDevice device)
        {
            return device == null ? Resources.Messages.Global_NullText : GetFormatName(device.DeviceName, device.IP);
        }

        /// <summary>
        /// Caption of a chart bar: "name(ip)" and an optional third part ("name(ip) port").
        /// </summary>
        public static string GetBarCaption(this string name, string ip, string extra)
        {
            string caption = GetFormatName(name, ip);
            return string.IsNullOrEmpty(extra) ? caption : caption + " " + extra;
        }

        /// <summary>
        /// Texts the CoreServer stores in English for the local probe/core ("Local") shown in the
        /// user's language.
        /// </summary>
        public static string SetLocalRes(string text)
        {
            if ("local".Equals(text, StringComparison.OrdinalIgnoreCase))
            {
                return Resources.Messages.Global_Local;
            }
            if ("localhost".Equals(text, StringComparison.OrdinalIgnoreCase))
            {
                return Resources.Messages.Global_Localhost;
            }
            return ShowNullText(text);
        }

        /// <summary>
        /// The product name, marked as a custom model when the device was identified by the user.
        /// </summary>
        public static string GetDevType(string productName, bool isCustom)
        {
            string name = ShowNullText(productName);
            return isCustom ? string.Format("{0} ({1})", name, Resources.Messages.Global_CustomDevTooltip) : name;
        }

        /// <summary>
        /// The labels (groups) of a device, comma separated.
        /// </summary>
        public static string GetFormatedGroupsContent(Dictionary<string, string> groups, string devId)
        {
            return groups == null || groups.Count == 0 ? Resources.Messages.Global_NullText : HttpUtility.HtmlEncode(string.Join(", ", groups.Values));
        }

        public static string GetFormatedGroupsContent(string groups, string devId)
        {
            return ShowNullText(groups, true);
        }

        /// <summary>
        /// Text of a resource named prefix_value, or the value itself when there is none.
        /// </summary>
        private static string GetResourceText(string prefix, object value)
        {
            string text = Resources.Messages.ResourceManager.GetString(prefix + value, Resources.Messages.Culture);
            return string.IsNullOrEmpty(text) ? Convert.ToString(value, CultureInfo.InvariantCulture) : text;
        }

        public static string GetTaskKindString(TaskKind kind)
        {
            return GetResourceText("TaskKind_", kind);
        }

        public static string ConvertTaskResult(TaskOutcomeStatus status)
        {
            return GetResourceText("TaskOutcomeStatus_", status);
        }

        public static string GetLogSourceString(LogSource source)
        {
            return GetResourceText("LogSource_", source);
        }

        public static string GetSyslogSeverityTypeString(string severity)
        {
            return GetResourceText("Global_Severity_", severity);
        }

        public static string GetSyslogSeverityTypeString(SyslogSeverityType severity)
        {
            return GetResourceText("Global_Severity_", severity);
        }

        /// <summary>
        /// Text of an audit log action ("Assign to Label" reads SystemLog_action_AssigntoLabel).
        /// </summary>
        public static string GetSyslogActionString(string action)
        {
            return string.IsNullOrEmpty(action) ? Resources.Messages.Global_NullText : GetResourceText("SystemLog_action_", action.Replace(" ", string.Empty));
        }

        public static string GetEventLevelTypeString(EventLevelType level)
        {
            return GetResourceText("Global_Event_", level);
        }

        public static EventLevelType ConvertStringToEventLevelType(string text)
        {
            return Enum.GetValues(typeof(EventLevelType)).Cast<EventLevelType>().FirstOrDefault(l => GetEventLevelTypeString(l) == text || l.ToString() == text);
        }

        public static string GetTrapGenericTypeString(TrapGenericType type)
        {
            string key = type == TrapGenericType.authenticationFailure ? "authenticationF" : type.ToString();
            return GetResourceText("EventTrapControl_GT_", key);
        }

        public static TrapGenericType ConvertStringToTrapGenericType(string text)
        {
            return Enum.GetValues(typeof(TrapGenericType)).Cast<TrapGenericType>().FirstOrDefault(t => GetTrapGenericTypeString(t) == text || t.ToString() == text);
        }

        public static string GetSystemEvtAction(DeviceEventAction action)
        {
            return GetResourceText("SystemEvt_", action);
        }

        /// <summary>
        /// The SNMP right of the CoreServer on a device: read-only, read-write or unknown.
        /// </summary>
        public static string GetSNMPPriv(bool? isRO)
        {
            return isRO.HasValue ? (isRO.Value ? Resources.Messages.Global_DHeader_RO : Resources.Messages.Global_DHeader_RW) : Resources.Messages.Global_NullText;
        }

        /// <summary>
        /// SNMP versions of a discovery rule as the pages show them: "v1/v2c/v3".
        /// </summary>
        public static string GetSNMPString(SNMPVersion version)
        {
            string name = version.ToString().Substring(1);
            return string.Join("/", name.Split('V').Select(v => v == "2" ? "v2c" : "v" + v));
        }

        /// <summary>
        /// The communities of a discovery rule ("read-only/read-write"); SNMPConfig[0] holds them
        /// split by the SplitMark.
        /// </summary>
        public static string GetCommunityString(string[] snmpConfig)
        {
            if (snmpConfig == null || snmpConfig.Length == 0 || string.IsNullOrEmpty(snmpConfig[0]))
            {
                return string.Empty;
            }
            return string.Join("/", snmpConfig[0].Split(new[] { Constant.SplitMark }, StringSplitOptions.None).Where(c => c.Length > 0));
        }

        /// <summary>
        /// The v3 user of a discovery rule: the first field of SNMPConfig[1].
        /// </summary>
        public static string GetV3Username(string[] snmpConfig)
        {
            string[] fields = GetV3Fields(snmpConfig);
            return fields.Length > 0 ? fields[0] : string.Empty;
        }

        /// <summary>
        /// The v3 security of a discovery rule without its passwords ("user, MD5, DES"), or the
        /// empty text when the rule has no v3 part.
        /// </summary>
        public static string GetFormatV3Para(string[] snmpConfig)
        {
            string[] fields = GetV3Fields(snmpConfig);
            if (fields.Length == 0)
            {
                return Constant.EmptyText;
            }
            return string.Join(", ", fields.Where((f, i) => i == 0 || i % 2 == 1));
        }

        private static string[] GetV3Fields(string[] snmpConfig)
        {
            if (snmpConfig == null || snmpConfig.Length < 2 || string.IsNullOrEmpty(snmpConfig[1]))
            {
                return new string[0];
            }
            return snmpConfig[1].Split(new[] { Constant.SplitMark }, StringSplitOptions.None);
        }

        #endregion

        #region Events and logs

        public static string GetTransferMsg(EventDetail detail)
        {
            return detail == null ? string.Empty : ShowNullText(detail.DetailInfo, true);
        }

        public static string GetTransferMsg(SensorEventView view)
        {
            return view == null ? string.Empty : ShowNullText(view.DetailInfo, true);
        }

        /// <summary>
        /// Alert text of an event for the REST API (not HTML-encoded).
        /// </summary>
        public static string GetTransferAlertMsg(SensorEventView view)
        {
            return view == null || view.DetailInfo == null ? string.Empty : view.DetailInfo;
        }

        public static string GetSystemEvtCultureMsg(DeviceEventView view)
        {
            return view == null ? string.Empty : ShowNullText(view.Message, true);
        }

        public static string GetSensorEvtCultureMsg(SensorType sensorType, string message)
        {
            return ShowNullText(message, true);
        }

        /// <summary>
        /// Message of an audit log entry: its action and object, and the other parameters.
        /// </summary>
        public static string GetLogMessageByType(SystemLog log)
        {
            List<string> parts = new List<string> { GetSyslogActionString(log.Action) };
            if (!string.IsNullOrEmpty(log.Object))
            {
                parts.Add(log.Object);
            }
            if (log.OtherParam != null)
            {
                parts.AddRange(log.OtherParam.Where(p => !string.IsNullOrEmpty(p)));
            }
            return HttpUtility.HtmlEncode(string.Join(" ", parts));
        }

        #endregion

        #region Numbers and dates

        /// <summary>
        /// The value divided by 10^exponent; rounded to two decimals with round.
        /// </summary>
        public static double GetRoundVal(double value, int exponent, bool round)
        {
            double result = value / Math.Pow(10, exponent);
            return round ? Math.Round(result, 2) : result;
        }

        /// <summary>
        /// Unit prefix ("", K, M, G ...) fitting the value (bytes counted as bits with isByte),
        /// and the power of ten it stands for.
        /// </summary>
        public static string GetDynamicTfcUnit(double value, out int exponent, bool isByte = false)
        {
            double scaled = Math.Abs(isByte ? value * 8 : value);
            int index = 0;
            while (scaled >= 1000 && index < UnitPrefixes.Length - 1)
            {
                scaled /= 1000;
                index++;
            }
            exponent = index * 3;
            return UnitPrefixes[index];
        }

        /// <summary>
        /// The value with its unit prefix, e.g. "1.5M"; bytes are counted as bits.
        /// </summary>
        public static string GetDynamicTfcValueString(double value, bool isByte = true)
        {
            int exponent;
            string prefix = GetDynamicTfcUnit(value, out exponent, isByte);
            return string.Format(CultureInfo.CurrentCulture, "{0}{1}", GetRoundVal(isByte ? value * 8 : value, exponent, true), prefix);
        }

        public static string HumanReadableFilesize(long size)
        {
            string[] units = { "B", "KB", "MB", "GB", "TB" };
            double value = size;
            int index = 0;
            while (value >= 1024 && index < units.Length - 1)
            {
                value /= 1024;
                index++;
            }
            return string.Format(CultureInfo.CurrentCulture, "{0:0.##} {1}", value, units[index]);
        }

        /// <summary>
        /// A time span as "d days hh:mm:ss".
        /// </summary>
        public static string FormatUpTime(TimeSpan span)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}d {1:00}:{2:00}:{3:00}", span.Days, span.Hours, span.Minutes, span.Seconds);
        }

        /// <summary>
        /// The time through a format ("{0:...}" or a plain date format).
        /// </summary>
        public static string GetFormatDateTime(DateTime time, string format)
        {
            return format.Contains("{0") ? string.Format(CultureInfo.InvariantCulture, format, time) : time.ToString(format, CultureInfo.InvariantCulture);
        }

        public static string GetFormatDateTime(DateTime? time, string format)
        {
            return time.HasValue ? GetFormatDateTime(time.Value, format) : Resources.Messages.Global_NullText;
        }

        /// <summary>
        /// The end of a "to" day typed in a search box: a date alone stands for its last second.
        /// </summary>
        public static DateTime FormatDate(string text)
        {
            DateTime date = DateTime.Parse(text, CultureInfo.CurrentCulture);
            return date.TimeOfDay == TimeSpan.Zero ? date.Date.AddDays(1).AddSeconds(-1) : date;
        }

        public static bool DateTimeParse(string text, out DateTime date)
        {
            return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date);
        }

        #endregion

        #region Images and links

        /// <summary>
        /// Image of the worst event level of a list (3 critical, 2 warning, 1 info).
        /// </summary>
        public static string GetEvtImgUrl(List<int> levels)
        {
            int worst = levels == null || levels.Count == 0 ? 0 : levels.Max();
            return GetEventImageUrl((EventLevelType)worst);
        }

        public static void SetEventImgStatus(EventLevelType level, Image image)
        {
            image.ImageUrl = GetEventImageUrl(level);
            image.ToolTip = GetEventLevelTypeString(level);
        }

        /// <summary>
        /// Shows the critical, warning and info images of the levels present.
        /// </summary>
        public static void SetEvtImgVisibleStatus(List<int> levels, List<Image> images)
        {
            EventLevelType[] order = { EventLevelType.Critical, EventLevelType.Warning, EventLevelType.Info };
            for (int i = 0; i < images.Count && i < order.Length; i++)
            {
                images[i].Visible = levels != null && levels.Contains((int)order[i]);
            }
        }

        public static void SetDevRunImgStatus(Image image, DeviceRunStatus status)
        {
            image.ImageUrl = string.Format("~/Images/dev{0}.png", status);
            image.ToolTip = GetResourceText("Global_Status_", status);
        }

        private static string GetEventImageUrl(EventLevelType level)
        {
            return string.Format("~/Images/event{0}.png", level);
        }

        /// <summary>
        /// Turns a link (and a second control) into plain, disabled text.
        /// </summary>
        public static void DisabledLink(HyperLink link, WebControl ctrl = null)
        {
            if (link != null)
            {
                link.NavigateUrl = string.Empty;
                link.Enabled = false;
            }
            if (ctrl != null)
            {
                ctrl.Enabled = false;
                LinkButton button = ctrl as LinkButton;
                if (button != null)
                {
                    button.OnClientClick = "return false;";
                }
            }
        }

        /// <summary>
        /// The IP link opens the device's own web page (with webLink); the name link opens the
        /// device detail page when the device is identified, managed and not a dependency.
        /// </summary>
        public static void SetIPAndNameLinkStatus(this HyperLink ipLink, HyperLink nameLink, string name, string ip, string devId, bool identify, bool dependency = false, bool managed = true, bool webLink = true)
        {
            if (ipLink != null)
            {
                ipLink.Text = ShowNullText(ip);
                if (webLink && !string.IsNullOrEmpty(ip))
                {
                    ipLink.NavigateUrl = string.Format("http://{0}", ip);
                    ipLink.Target = "_blank";
                }
                else
                {
                    DisabledLink(ipLink);
                }
            }
            if (nameLink != null)
            {
                nameLink.Text = ShowNullText(name, true);
                nameLink.ToolTip = name;
                if (identify && managed && !dependency && !string.IsNullOrEmpty(devId))
                {
                    nameLink.NavigateUrl = GetNavigateUrl(Constant.Monitor, Constant.Monitor_DeviceDetail, "did", devId, true);
                }
                else
                {
                    DisabledLink(nameLink);
                }
            }
        }

        /// <summary>
        /// State text of an on/off setting (null: unknown); the switch (when given) follows it, a
        /// setting the device lacks shows as not supported.
        /// </summary>
        public static void ShowSettingStatusByCommonStatus(bool? status, Label label, OnAndOffButtonControl button, bool support, bool showSwitch)
        {
            label.Text = !support ? Resources.Messages.Global_NoSupport
                : (!status.HasValue ? Resources.Messages.Global_Unknown : (status.Value ? Resources.Messages.Global_ON : Resources.Messages.Global_OFF));
            if (button != null)
            {
                button.Visible = showSwitch && support;
                button.Status = status == true;
                button.IsEnable = true;
                button.InitView();
            }
        }

        /// <summary>
        /// State of a setting that names a server (trap, syslog): on when the probe (or another
        /// server) is set on the device; a message replaces the text for read-only devices.
        /// </summary>
        public static void ShowSettingStatusByComplexStatus(ComplexStatus status, Label label, OnAndOffButtonControl button, bool support, string message)
        {
            bool on = status == ComplexStatus.OnProbe || status == ComplexStatus.OnOther;
            label.Text = !support ? Resources.Messages.Global_NoSupport
                : (status == ComplexStatus.Unknown ? Resources.Messages.Global_Unknown : (on ? Resources.Messages.Global_ON : Resources.Messages.Global_OFF));
            if (!string.IsNullOrEmpty(message) && status != ComplexStatus.OnProbe)
            {
                label.ToolTip = message;
            }
            if (button != null)
            {
                button.Visible = support;
                button.Status = status == ComplexStatus.OnProbe;
                button.IsEnable = true;
                button.InitView();
            }
        }

        #endregion
    }
}
