/*
 * Edits the syslog rule list of an event profile. The list lives in ViewState through the Rules
 * property. BindRules is the one place that stores it, binds the grid and updates the count label,
 * so every add or delete reads Rules, changes the list and passes it back to BindRules. InitView
 * fills the choice lists once and empties everything; SetValueToPageControl loads a profile's
 * rules, and GetPageControlValue writes them back.
 */
namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using RennoNor.MitaLix.CoreServerWeb.Common;
    using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

    /// <summary>
    /// Rules of a syslog sensor: a message of one of the chosen severities that contains the
    /// keyword (or matches it whole) raises an event of the rule's level; at most 50 rules.
    /// </summary>
    public partial class EventSettingSyslogControl : UserControl
    {
        private const int MaxRules = 50;

        private List<SyslogRule> Rules
        {
            // When nothing is stored, the getter returns a fresh list without keeping it, so any
            // change to that list is lost unless it is written back through the setter.
            get { return (ViewState["Rules"] as List<SyslogRule>) ?? new List<SyslogRule>(); }
            set { ViewState["Rules"] = value; }
        }

        public void InitView()
        {
            // The lists are filled only once, so calling InitView again does not duplicate items.
            if (CblSeverity.Items.Count == 0)
            {
                foreach (string severity in Enum.GetNames(typeof(SyslogSeverityType)))
                {
                    // Item values are the severity enum names, which is what rules store; the item
                    // texts are localised.
                    CblSeverity.Items.Add(new ListItem(CommonMethods.GetSyslogSeverityTypeString(severity), severity));
                }
                foreach (EventLevelType level in new[] { EventLevelType.Critical, EventLevelType.Warning, EventLevelType.Info })
                {
                    RblEventLevel.Items.Add(new ListItem(CommonMethods.GetEventLevelTypeString(level), level.ToString()));
                }
            }
            SetInitValue(true);
        }

        /// <summary>
        /// Clears the new-rule inputs, and the rule list with isInitRuleList.
        /// </summary>
        public void SetInitValue(bool isInitRuleList)
        {
            TxtKeyword.Text = string.Empty;
            CblSeverity.ClearSelection();
            // Selects the first level added, Critical.
            RblEventLevel.SelectedIndex = 0;
            ChkWholeword.Checked = false;
            if (isInitRuleList)
            {
                BindRules(new List<SyslogRule>());
            }
        }

        public void SetValueToPageControl(EventProfileInfo profile)
        {
            // The profile's first syslog setting is used; if there is none, or the list is null,
            // the grid starts empty.
            EventSettingSyslog setting = (profile.EventSettingInfo ?? new List<EventSettingBase>()).OfType<EventSettingSyslog>().FirstOrDefault();
            BindRules(setting == null || setting.RuleList == null ? new List<SyslogRule>() : setting.RuleList);
        }

        /// <summary>
        /// Writes the rules into the profile; false when there is none.
        /// </summary>
        public bool GetPageControlValue(EventProfileInfo profile, bool isEdit, bool isBack)
        {
            List<SyslogRule> rules = Rules;
            if (!rules.Any())
            {
                ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(), string.Format("ShowMsg('{0}','','warn');", Resources.Messages.EventSyslogControl_AddRuleMsg), true);
                return false;
            }
            // When editing, the new setting takes the previous setting's _id and Expression, so
            // the saved profile keeps the same setting.
            EventSettingSyslog previous = isEdit && profile.EventSettingInfo != null ? profile.EventSettingInfo.OfType<EventSettingSyslog>().FirstOrDefault() : null;
            EventSettingSyslog setting = new EventSettingSyslog { ValueType = EventValueType.String, RuleList = rules, EventLevelStatus = true };
            if (previous != null)
            {
                setting._id = previous._id;
                setting.Expression = previous.Expression;
            }
            // Replaces the profile's whole setting list with this one setting.
            profile.EventSettingInfo = new List<EventSettingBase> { setting };
            return true;
        }

        protected void BtnAdd_Click(object sender, EventArgs e)
        {
            List<SyslogRule> rules = Rules;
            List<string> severities = CblSeverity.Items.Cast<ListItem>().Where(i => i.Selected).Select(i => i.Value).ToList();
            // Adding a rule needs room under 50 rules and at least one severity; the keyword may
            // be empty. With 50 rules, the limit message is shown even if no severity is chosen.
            if (rules.Count >= MaxRules || !severities.Any())
            {
                string msg = rules.Count >= MaxRules ? Resources.Messages.EventSyslogControl_MaxRulesMsg : Resources.Messages.EventSyslogControl_chooseOptionMsg;
                ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(), string.Format("ShowMsg('{0}','','warn');", msg), true);
                return;
            }
            rules.Add(new SyslogRule
            {
                EventLevel = (EventLevelType)Enum.Parse(typeof(EventLevelType), RblEventLevel.SelectedValue),
                SyslogSeverity = severities,
                Keyword = TxtKeyword.Text.Trim(),
                Wholeword = ChkWholeword.Checked,
            });
            // The list is stored and rebound, then the inputs are cleared but the rules are kept,
            // ready for the next rule.
            BindRules(rules);
            SetInitValue(false);
        }

        protected void GvRule_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "DeleteRule")
            {
                List<SyslogRule> rules = Rules;
                // The argument is the row index set in GvRule_RowDataBound, which equals the
                // rule's place in Rules because the grid binds the whole list. Rebinding renumbers
                // the rows after a delete.
                rules.RemoveAt(Convert.ToInt32(e.CommandArgument));
                BindRules(rules);
            }
        }

        protected void GvRule_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType != DataControlRowType.DataRow)
            {
                return;
            }
            SyslogRule rule = e.Row.DataItem as SyslogRule;
            e.Row.Cells[0].Text = CommonMethods.GetEventLevelTypeString(rule.EventLevel);
            // Severity names are shown localised and comma-separated; a null list shows nothing.
            e.Row.Cells[1].Text = string.Join(", ", (rule.SyslogSeverity ?? new List<string>()).Select(CommonMethods.GetSyslogSeverityTypeString));
            e.Row.Cells[2].Text = CommonMethods.ShowNullText(rule.Keyword, true);
            e.Row.Cells[3].Text = rule.Wholeword ? Resources.Messages.SensorSetting_Fullmatch : string.Empty;
            LinkButton delete = e.Row.FindControl("LbtnDelete") as LinkButton;
            delete.CommandName = "DeleteRule";
            delete.CommandArgument = e.Row.RowIndex.ToString();
        }

        private void BindRules(List<SyslogRule> rules)
        {
            Rules = rules;
            GvRule.DataSource = rules;
            GvRule.DataBind();
            // Shows the rules used against the rules allowed, for example 3/50.
            LabRuleCount.Text = string.Format("{0}/{1}", rules.Count, MaxRules);
        }
    }
}
