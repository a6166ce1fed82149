/*
 * Edits a sensor profile's trap event rules in a web form. Users add rules to a grid backed by a
 * DataTable kept in ViewState and delete them by row index, and the grid rows are later read back
 * into the profile. IsCustomized picks one of two modes: standard mode builds TrapRule objects
 * under an SNMP v1 or v2 version choice, and customized mode builds plain EventSetting keyword
 * entries. The owning SensorSettingEditControl calls InitView, SetValueToPageControl to load a
 * stored profile, and GetPageControlValue or GetPageControlValueByCustomized to save. Every change
 * to the rule list rebinds the grid, which also locks the version choice and switches the
 * client-side add form off at 50 rows.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.Common.Tools;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class EventSettingTrapControl : System.Web.UI.UserControl
    {
        /// <summary>
        /// Device manager client taken from the shared pool when the control is built, used only to
        /// reload the stored profile on reset.
        /// </summary>
        DeviceManagerClient client = DataPool.DevClient;

        /// <summary>
        /// Kept in ViewState so the rule rows survive postbacks, since a new control instance is
        /// built on each request; null means no rules have been added or loaded yet.
        /// </summary>
        public DataTable RuleDataSource
        {
            get { return ViewState["RuleDataSource"] as DataTable; }
            set { ViewState["RuleDataSource"] = value; }
        }

        /// <summary>
        /// Reads false when never set, so standard trap mode is the default.
        /// </summary>
        public bool IsCustomized
        {
            get
            {
                if (ViewState["IsCustomized"] == null)
                    return false;

                return Convert.ToBoolean(ViewState["IsCustomized"]);
            }
            set { ViewState["IsCustomized"] = value; }
        }

        /// <summary>
        /// Not kept in ViewState, so it reads false on each request until
        /// rblVersion_SelectedIndexChanged runs; the client click scripts built from it depend on
        /// that call having come first.
        /// </summary>
        private bool IsV1 { get; set; }

        /// <summary>
        /// Startup scripts are registered only while the control is visible, so a hidden control
        /// adds nothing to the page.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(),
                    CommonMethods.GetUniqueScriptName(), string.Format("fixGridHeader('divTrapRuleList');$('#radioTrapv1').buttonset();eventListBg();setNodataColspan('{0}');", gvRule.ClientID), true);

                // The owning edit control is reached six parents up, so this control must stay at
                // exactly that depth in the page tree.
                SensorSettingEditControl ss = (Parent.Parent.Parent.Parent.Parent.Parent as SensorSettingEditControl);
                if (ss.SensorType == SensorType.Sensor_HTTP || ss.SensorType == SensorType.Sensor_SNMP)
                {
                    ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(),
                    CommonMethods.GetUniqueScriptName(), string.Format("addSyslogKeyword('divTrapOperate','divTrapRadios','keywordLabel3');"), true);
                }
            }
        }

        /// <summary>
        /// Customized mode hides the version panel, forces the second version item, and keeps that
        /// choice through SetInitValue; standard mode resets the choice to the first item.
        /// </summary>
        public void InitView()
        {
            lblSum.Visible = true;
            this.pnlTrap.Visible = !IsCustomized;

            if (!pnlTrap.Visible)
            {
                rblVersion.SelectedIndex = 1;
                SetInitValue(true, true);
            }
            else
            {
                imgWarn.ToolTip = Resources.Messages.SensorSettings_TrapVerChange_tooltip;
                SetInitValue(true, false);
            }
            // The generic type dropdown's client id is passed to the script only for v1, where
            // rules also carry a generic type.
            this.lbtnBindingVariable.OnClientClick = string.Format("return AddTrapKeyword('divTrapOperate','divTrapRadios','{0}');",
                    IsV1 ? "#" + ddlGenericType.ClientID : "");

            SensorSettingEditControl ss = (Parent.Parent.Parent.Parent.Parent.Parent as SensorSettingEditControl);
            btnReset.Visible = (ss.Mode != ModeType.View);
            this.divAddRule.Visible = (ss.Mode != ModeType.View);
            // In View mode the reset button, the add form and grid column 6 are hidden, so rules
            // can't be changed.
            this.gvRule.Columns[6].Visible = (ss.Mode != ModeType.View);
            InitCustomizedInputView();
        }

        /// <summary>
        /// isInitRuleList clears all rules and rebinds an empty grid, while false keeps the rules
        /// and only re-enables the client add form; isKeepVersion false resets the version to the
        /// first item, except in customized mode.
        /// </summary>
        public void SetInitValue(bool isInitRuleList, bool isKeepVersion)
        {
            if (!isKeepVersion && !IsCustomized)
                rblVersion.SelectedIndex = 0;

            // The handler is called directly with null arguments to bring panel visibility, IsV1
            // and column 1 in line with the version now selected.
            rblVersion_SelectedIndexChanged(null, null);
            ddlGenericType.SelectedIndex = 0;
            txtTrapOIDv1.Text = string.Empty;
            rblEventLevelv1.SelectedIndex = 0;
            if (isInitRuleList)
            {
                RuleDataSource = null;
                RuleListDataBind(new DataTable());
            }
            else
            {
               ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(),
                    CommonMethods.GetUniqueScriptName(), string.Format("enableAddRule('#divAddTrap',$('#{0}'),'#divTrapRule');", this.lblAddTitle.ClientID), true);
            }
        }

        /// <summary>
        /// Shows the v1 or v2 input panel from the selected version; for v1 it also sets the
        /// generic type sub-panels.
        /// </summary>
        private void ShowShowSettingPanelByTrapVersion()
        {
            if (rblVersion.SelectedValue == "1")
            {
                pnlv1.Attributes.CssStyle.Add("display", "block");
                pnlv2.Attributes.CssStyle.Add("display", "none");
                ShowSettingPanelByGenericType();
            }
            else
            {
                pnlv1.Attributes.CssStyle.Add("display", "none");
                pnlv2.Attributes.CssStyle.Add("display", "block");
            }
        }

        /// <summary>
        /// Shows the link panel or the enterprise-specific panel, or neither, for the selected
        /// generic type; a value outside the listed cases leaves both panels as they are.
        /// </summary>
        private void ShowSettingPanelByGenericType()
        {
            switch ((TrapGenericType)Convert.ToInt32(ddlGenericType.SelectedItem.Value))
            {
                case TrapGenericType.coldStart:
                case TrapGenericType.warmStart:
                case TrapGenericType.authenticationFailure:
                    pnlLink.Attributes.CssStyle.Add("display", "none");
                    pnlEnterpriseSpecific.Attributes.CssStyle.Add("display", "none");
                    break;
                case TrapGenericType.linkDown:
                case TrapGenericType.linkUp:
                case TrapGenericType.egpNeighborLoss:
                    pnlLink.Attributes.CssStyle.Add("display", "block");
                    pnlEnterpriseSpecific.Attributes.CssStyle.Add("display", "none");
                    break;
                case TrapGenericType.enterpriseSpecific:
                    pnlLink.Attributes.CssStyle.Add("display", "none");
                    pnlEnterpriseSpecific.Attributes.CssStyle.Add("display", "block");
                    break;
                default:
                    return;
            }
        }

        private void ShowSettingPanelByConditionType()
        {
            if (rblConditionType.SelectedValue == "Match Trap OID")
            {
                pnlMatchBindingKeyword.Attributes.CssStyle.Add("display", "none");
            }
            else
            {
                pnlMatchBindingKeyword.Attributes.CssStyle.Add("display", "block");
            }
        }

        private void ShowCurrentPanel()
        {
            ShowShowSettingPanelByTrapVersion();
        }

        /// <summary>
        /// Standard mode uses this schema. Customized mode uses its own, whose rules fill only the
        /// level and match columns, and btnAdd builds a table only when none exists.
        /// </summary>
        private void InitRuleDataSource()
        {
            RuleDataSource = new DataTable();
            RuleDataSource.Columns.Add("Event", typeof(string));
            RuleDataSource.Columns.Add("GenericType", typeof(string));
            RuleDataSource.Columns.Add("ConditionType", typeof(string));
            RuleDataSource.Columns.Add("TrapOID", typeof(string));
            RuleDataSource.Columns.Add("BindingVariable", typeof(string));
            RuleDataSource.Columns.Add("Keyword", typeof(string));
            RuleDataSource.Columns.Add("MatchRule", typeof(string));
            RuleDataSource.Columns.Add("MatchType", typeof(string));
        }

        private void InitCustomizedRuleDataSource()
        {
            RuleDataSource = new DataTable();
            RuleDataSource.Columns.Add("Event", typeof(string));
            // The grid binds every column, the hidden trap ones too.
            RuleDataSource.Columns.Add("GenericType", typeof(string));
            RuleDataSource.Columns.Add("TrapOID", typeof(string));
            RuleDataSource.Columns.Add("BindingVariable", typeof(string));
            RuleDataSource.Columns.Add("MatchRule", typeof(string));
            RuleDataSource.Columns.Add("MatchType", typeof(string));
        }

        /// <summary>
        /// InitRuleView runs before DataBind so column visibility fits the current mode when rows
        /// are created.
        /// </summary>
        private void RuleListDataBind(DataTable dt)
        {
            if (dt != null)
            {
                InitRuleView();
                gvRule.DataSource = dt;
                gvRule.DataBind();

                lblCurrentCount.Text = dt.Rows.Count.ToString();
                // While any rule exists, only the selected version item stays enabled, so the
                // version can't change under existing rules; an empty list enables every item
                // again.
                if (dt.Rows.Count != 0)
                {
                    foreach (ListItem i in this.rblVersion.Items)
                    {
                        i.Enabled = i.Selected;
                    }
                }
                else
                {
                    foreach (ListItem i in this.rblVersion.Items)
                    {
                        i.Enabled = true;
                    }
                }
            }

            // Runs even when dt is null. Exactly 50 rows turns the client add form off and any
            // other count turns it on: for example 49 rows leave it on, and adding one more
            // switches it off.
            if (gvRule.Rows.Count != 50)
            {
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(),
                   CommonMethods.GetUniqueScriptName(), string.Format("enableAddRule('#divAddTrap',$('#{0}'),'#divTrapRule');", this.lblAddTitle.ClientID), true);
            }
            else
            {
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(),
                   CommonMethods.GetUniqueScriptName(), string.Format("disableAddRule('#divAddTrap',$('#{0}'),'#divTrapRule');", this.lblAddTitle.ClientID), true);
            }
        }
        #region Event Setting
        /// <summary>
        /// Adds one rule from the input controls to RuleDataSource and rebinds the grid. Customized
        /// rows fill only Event, MatchRule and MatchType.
        /// </summary>
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            if (IsCustomized)
            {
                if (RuleDataSource == null)
                    InitCustomizedRuleDataSource();

                DataRow row = RuleDataSource.NewRow();
                row["Event"] = rblEventLevelv1.SelectedItem.Text;
                row["MatchRule"] = hfValue.Value.Trim();
                row["MatchType"] = rblMatchType.SelectedItem.Text;
                RuleDataSource.Rows.Add(row);

                RuleListDataBind(RuleDataSource);

            }
            else
            {
                if (RuleDataSource == null)
                    InitRuleDataSource();
                string eventstr;
                string generictype = string.Empty;
                string trapoid;
                string conditiontype = string.Empty;
                string bindingvariable = string.Empty;

                // For v1 the branch is chosen by the dropdown's value string: "2", "4" and "5"
                // record the condition type and keep the binding keyword only under "Match Binding
                // Keyword", and "3" and every other value keep the keyword as it stands.
                if (rblVersion.SelectedValue == "1")
                {
                    eventstr = rblEventLevelv1.SelectedItem.Text;
                    generictype = ddlGenericType.SelectedItem.Text;
                    string value = ddlGenericType.SelectedValue;
                    trapoid = txtTrapOIDv1.Text.Trim();
                    switch (value)
                    {
                        case "2":
                        case "4":
                        case "5":
                            conditiontype = rblConditionType.SelectedItem.Text;
                            if (rblConditionType.SelectedValue == "Match Binding Keyword")
                            {
                                bindingvariable = hfValue.Value.Trim(); ;
                            }
                            break;
                        case "3":
                            trapoid = txtTrapOIDv1.Text.Trim();
                            bindingvariable = hfValue.Value.Trim();
                            break;
                        default:
                            bindingvariable = hfValue.Value.Trim();
                            break;
                    }
                }
                else
                {
                    trapoid = txtTrapOIDv2.Text.Trim();
                    bindingvariable = hfValue.Value.Trim();
                }
                // The event level always comes from rblEventLevelv1, whatever the version.
                eventstr = rblEventLevelv1.SelectedItem.Text;
                DataRow row = RuleDataSource.NewRow();
                row["Event"] = eventstr;
                row["GenericType"] = generictype;
                row["ConditionType"] = conditiontype;
                row["TrapOID"] = trapoid;
                row["BindingVariable"] = bindingvariable;
                row["MatchType"] = rblMatchType.SelectedItem.Text;
                RuleDataSource.Rows.Add(row);
                RuleListDataBind(RuleDataSource);
                // After the add, the inputs are cleared but the version is kept and the rule list
                // is left as it is, then the panels are shown again for that version.
                SetInitValue(false, true);
                ShowCurrentPanel();
            }

            // Repeats the 50-row limit check for the customized branch, which doesn't call
            // SetInitValue.
            if (gvRule.Rows.Count == 50)
            {
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(),
                   CommonMethods.GetUniqueScriptName(), string.Format("disableAddRule('#divAddTrap',$('#{0}'),'#divTrapRule');", this.lblAddTitle.ClientID), true);
            }
            // Match type returns to its first item after each add.
            this.rblMatchType.SelectedIndex = 0;
        }

        protected void btnReset_Click(object sender, EventArgs e)
        {
            // Unlike the six-parent lookup, this reaches the edit control through the parent's
            // TemplateControl.
            SensorSettingEditControl ss = Parent.TemplateControl as SensorSettingEditControl;
            if (ss != null && ss.SensorProfileInfo != null)
            {
                // Reloads the stored profile by id; when none is found, the form and rule list are
                // cleared as for a new profile.
                EventProfileInfo data = client.GetEventProfileInfoById(ss.SensorProfileInfo._id);
                if (data == null)
                    SetInitValue(true, false);
                else
                {
                    SetValueToPageControl(data);
                    SetInitValue(false, true);
                }
            }
            else
            {
                SetInitValue(true, false);
            }

            InitCustomizedInputView();
        }

        /// <summary>
        /// Toggles the v1 and v2 panels, updates IsV1 and shows grid column 1 (generic type) only
        /// for v1. Switching to v2 also clears the v2 trap OID text.
        /// </summary>
        protected void rblVersion_SelectedIndexChanged(object sender, EventArgs e)
        {
            IsV1 = rblVersion.SelectedValue == "1";
            if (IsV1)
            {
                pnlv1.Attributes.CssStyle.Add("display", "block");
                pnlv2.Attributes.CssStyle.Add("display", "none");
                pnlMatchBindingKeyword.Attributes.CssStyle.Add("display", "none");
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(),
                CommonMethods.GetUniqueScriptName(), string.Format("ChangeGenericType('#{0}');", this.ddlGenericType.ClientID), true);
            }
            else
            {
                pnlv1.Attributes.CssStyle.Add("display", "none");
                pnlv2.Attributes.CssStyle.Add("display", "block");
                txtTrapOIDv2.Text = string.Empty;
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(),
                CommonMethods.GetUniqueScriptName(), string.Format("$('#{0}').css('display', 'block');", this.pnlMatchBindingKeyword.ClientID), true);
            }
            gvRule.Columns[1].Visible = IsV1;

            lbtnBindingVariable.OnClientClick = string.Format("return AddTrapKeyword('divTrapOperate','divTrapRadios','{0}');",
                   IsV1 ? "#" + ddlGenericType.ClientID : "");
        }

        /// <summary>
        /// The row index arrives as the postback event argument set in gvRule_RowDataBound, and it
        /// matches the RuleDataSource row because the grid is bound to the whole table in order.
        /// </summary>
        protected void lbtnDelete_Click(object sender, EventArgs e)
        {
            string eventArgument = Request.Form[Constant.__EVENTARGUMENT];
            if (!string.IsNullOrEmpty(eventArgument))
            {
                int index = CommonUtils.ObjectToInt32(eventArgument);
                // An index past the last row is ignored, so a stale postback removes nothing.
                if (RuleDataSource.Rows.Count - 1 >= index)
                {
                    RuleDataSource.Rows.RemoveAt(index);
                    RuleListDataBind(RuleDataSource);
                }
            }
        }

        protected void gvRule_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                LinkButton btn = e.Row.FindControl("ibtnDelete") as LinkButton;
                // Each delete button posts back through the hidden lbtnDelete with its row index,
                // and "return false" stops the button's own postback.
                btn.Attributes["onclick"] = string.Format("DoPostBack(\"{0}\",\"{1}\");return false;", lbtnDelete.ClientID, e.Row.RowIndex);
            }
        }

        /// <summary>
        /// Puts the header row inside a thead element, which GridView does not do by default.
        /// </summary>
        protected void gvRule_PreRender(object sender, EventArgs e)
        {
            if (gvRule.HeaderRow != null)
            {
                gvRule.HeaderRow.TableSection = TableRowSection.TableHeader;
            }
        }

        /// <summary>
        /// Builds one EventSettingTrap from the grid's rendered rows, not from RuleDataSource, and
        /// stores it as the first event setting. When editing it keeps the existing id, level
        /// status and expression. It always returns true.
        /// </summary>
        public bool GetPageControlValue(EventProfileInfo sensorProfileInfo, bool IsEdit, bool bIsBack)
        {
            EventSettingTrap ret = new EventSettingTrap();

            // A new profile gets a fresh list, while an edit assumes a first setting already
            // exists and replaces it in place.
            if (!IsEdit)
                sensorProfileInfo.EventSettingInfo = new List<EventSettingBase>();
            else
            {
                ret._id = sensorProfileInfo.EventSettingInfo[0]._id;
                ret.EventLevelStatus = sensorProfileInfo.EventSettingInfo[0].EventLevelStatus;
                ret.Expression = sensorProfileInfo.EventSettingInfo[0].Expression;
            }

            ret.Version = rblVersion.SelectedValue == "1" ? SNMPVersion.V1 : SNMPVersion.V2;
            ret.ValueType = EventValueType.String;
            ret.RuleList = new List<TrapRule>();
            TrapRule rule;

            foreach (GridViewRow row in gvRule.Rows)
            {
                rule = new TrapRule();
                rule.EventLevel = CommonMethods.ConvertStringToEventLevelType(row.Cells[0].Text);
                // v2 rows hold Constant.EmptyText in this cell, so their GenericType keeps its
                // default.
                if (row.Cells[1].Text != Constant.EmptyText)
                {
                    rule.GenericType = CommonMethods.ConvertStringToTrapGenericType(row.Cells[1].Text);
                }
                // Cell text is HTML-encoded when rendered, and an empty cell holds &nbsp;: both are
                // decoded, so an empty value stays empty.
                rule.MatchTrapOID = HttpUtility.HtmlDecode(row.Cells[2].Text).Trim();
                rule.MatchBindingVariable = HttpUtility.HtmlDecode(row.Cells[3].Text).Trim();
                // Whole-word matching is true only when the cell text equals the localized
                // full-match label, which is the same label SetValueToPageControl writes.
                rule.Wholeword = row.Cells[5].Text == Resources.Messages.SensorSetting_Fullmatch ? true : false;
                ret.RuleList.Add(rule);
            }

            if (!IsEdit)
                sensorProfileInfo.EventSettingInfo.Add(ret);
            else
                sensorProfileInfo.EventSettingInfo[0] = ret;

            return true;
        }

        /// <summary>
        /// Loads a stored profile into RuleDataSource in the schema for the current mode, rebinds
        /// the grid, and then shows the panels. An empty settings list skips the binding, so the
        /// grid keeps what it held.
        /// </summary>
        public void SetValueToPageControl(EventProfileInfo sensorProfileInfo)
        {
            if (sensorProfileInfo.EventSettingInfo.Count != 0)
            {
                DataRow row;

                if (IsCustomized)
                {
                    InitCustomizedRuleDataSource();
                    // Customized rules load only when the first setting's level status is true;
                    // the blank entry saved for an empty grid does not set it and so loads no
                    // rows.
                    if (sensorProfileInfo.EventSettingInfo.Any() && sensorProfileInfo.EventSettingInfo[0].EventLevelStatus)
                    {
                        foreach (EventSetting sr in sensorProfileInfo.EventSettingInfo)
                        {
                            // Settings with no value are skipped, so the blank entry saved by
                            // GetPageControlValueByCustomized never shows as a row.
                            if (sr.SettingValue == null)
                                continue;
                            row = RuleDataSource.NewRow();
                            row["Event"] = sr.EventLevel.ToString();
                            row["MatchRule"] = sr.SettingValue;
                            // Equal maps to the full-match label and anything else to the keyword
                            // label, the reverse of the mapping used when saving.
                            row["MatchType"] = sr.Expression == CompareExpressionType.Equal ? Resources.Messages.SensorSetting_Fullmatch : Resources.Messages.SensorSetting_Keyword;

                            RuleDataSource.Rows.Add(row);
                        }
                    }
                }
                else
                {
                    // The stored Version value is used directly as the list index, so the version
                    // enum's numbers must follow the item order in rblVersion.
                    rblVersion.SelectedIndex = CommonUtils.ObjectToInt32(sensorProfileInfo.EventSettingInfo[0].GetType().GetProperty("Version").GetValue(sensorProfileInfo.EventSettingInfo[0], null));
                    rblVersion_SelectedIndexChanged(null, null);
                    InitRuleDataSource();
                    // Version and RuleList are read by reflection from the first setting, so that
                    // setting must expose both properties.
                    List<TrapRule> ruleList = sensorProfileInfo.EventSettingInfo[0].GetType().GetProperty("RuleList").GetValue(sensorProfileInfo.EventSettingInfo[0], null) as List<TrapRule>;

                    foreach (TrapRule rule in ruleList)
                    {
                        row = RuleDataSource.NewRow();
                        row["Event"] = CommonMethods.GetEventLevelTypeString(rule.EventLevel);
                        // v2 rules store Constant.EmptyText here, which GetPageControlValue later
                        // reads as "no generic type".
                        row["GenericType"] = rblVersion.SelectedValue == "1" ? CommonMethods.GetTrapGenericTypeString(rule.GenericType) : Constant.EmptyText;
                        row["TrapOID"] = rule.MatchTrapOID;
                        row["BindingVariable"] = rule.MatchBindingVariable;
                        row["MatchType"] = rule.Wholeword ? Resources.Messages.SensorSetting_Fullmatch : Resources.Messages.SensorSetting_Keyword;
                        RuleDataSource.Rows.Add(row);
                    }
                }

                RuleListDataBind(RuleDataSource);
            }

            ShowCurrentPanel();
            // The rule count total is hidden for the default profile.
            lblSum.Visible = !sensorProfileInfo.IsDefaultProfile;
        }

        #endregion Event Setting

        /// <summary>
        /// Switches the input area between customized keyword entry and standard trap entry,
        /// relabelling controls and swapping the client scripts that validate and add rules.
        /// </summary>
        public void InitCustomizedInputView()
        {
            if (IsCustomized)
            {
                // Customized mode always works on the second version item and the v2 panel, with
                // the binding-keyword panel forced visible.
                rblVersion.SelectedIndex = 1;
                rblVersion_SelectedIndexChanged(null, null);
                pnlv1.Attributes.CssStyle.Add("display", "none");
                pnlv2.Attributes.CssStyle.Add("display", "block");
                pnlMatchBindingKeyword.Attributes.CssStyle.Add("display", "block");

                SensorSettingEditControl ss = Parent.TemplateControl as SensorSettingEditControl;
                EventProfileInfo eventProfileInfo = ss.SensorProfileInfo;
                if (eventProfileInfo != null)
                {
                    Label17.Text = eventProfileInfo.SensorType == SensorType.Sensor_HTTP ? Resources.Messages.UserProfile_Tbl_URL : Resources.Messages.Global_OID;

                    if (eventProfileInfo.SensorType == SensorType.Sensor_HTTP)
                    {
                        string port = eventProfileInfo.Para.Replace("ω", "");
                        txtTrapOIDv2.Text = string.Format("{0}://<Device_IP>:{1}", eventProfileInfo.Protocol, port);
                    }
                    else
                        txtTrapOIDv2.Text = eventProfileInfo.Para;
                }

                // The target field only displays here and is not edited.
                txtTrapOIDv2.Enabled = false;
                this.Label19.Text = string.Format("{0}*", Resources.Messages.Global_Value);
                this.lbtnBindingVariable.Text = Resources.Messages.EventSyslogControl_AddKeyword;
                lbtnBindingVariable.OnClientClick = string.Format("return addSyslogKeyword('divTrapOperate','divTrapRadios','keywordLabel3');");

                // The add button runs the keyword duplicate check and validation on the client,
                // and posts back only when they pass.
                this.btnAdd.OnClientClick = "if(checkSyslogRepeat('divTrapOperate', null, '.keyword')){return SyslogValidation(null,'divTrapOperate', 'divTrapRadios');}return false;";

            }
            else
            {
                // Standard mode restores the trap labels and clears and re-enables the OID field.
                Label17.Text = Resources.Messages.EventTrapControl_TrapOID;
                txtTrapOIDv2.Text = string.Empty;
                txtTrapOIDv2.Enabled = true;
                this.Label19.Text = Resources.Messages.EventTrapControl_BindingVariable;
                this.lbtnBindingVariable.Text = Resources.Messages.EventTrapControl_AddBindingVariable;
                this.lbtnBindingVariable.OnClientClick = string.Format("return AddTrapKeyword('divTrapOperate','divTrapRadios','{0}');",
                    IsV1 ? "#" + ddlGenericType.ClientID : "");

                this.btnAdd.OnClientClick = "if(checkTrapRepeat('divTrapOperate',null)){AddTrapRule('divTrapOperate','divTrapRadios');return Submit();}return false;";
            }
        }

        /// <summary>
        /// Sets which rule columns show for the current mode: trap columns 1 to 3 for standard
        /// mode, keyword column 4 for customized mode.
        /// </summary>
        public void InitRuleView()
        {
            // Column 1 is only ever hidden here; showing it again is left to
            // rblVersion_SelectedIndexChanged.
            if (gvRule.Columns[1].Visible == true)
            {
                gvRule.Columns[1].Visible = !IsCustomized;
            }
            gvRule.Columns[2].Visible = !IsCustomized;
            gvRule.Columns[3].Visible = !IsCustomized;
            gvRule.Columns[4].Visible = IsCustomized;
        }

        /// <summary>
        /// Replaces the profile's settings with one EventSetting for each grid row and keeps the
        /// SensorField of the first existing setting. It always returns true.
        /// </summary>
        public bool GetPageControlValueByCustomized(EventProfileInfo sensorProfileInfo, bool IsEdit, bool bIsBack)
        {
            string sensorField = null;
            if (sensorProfileInfo != null
                    && sensorProfileInfo.EventSettingInfo != null
                    && sensorProfileInfo.EventSettingInfo.Any())
            {
                sensorField = (sensorProfileInfo.EventSettingInfo[0] as EventSetting).SensorField;
            }

            sensorProfileInfo.EventSettingInfo = new List<EventSettingBase>();

            // An empty grid still saves one blank setting, so the profile keeps its sensor field.
            if (this.gvRule.Rows.Count == 0)
            {
                //Add blank field
                EventSetting nested = new EventSetting();
                nested.SensorField = sensorField;
                nested.Expression = CompareExpressionType.Equal;
                nested.ValueType = EventValueType.String;

                sensorProfileInfo.EventSettingInfo.Add(nested);
            }
            else
            {
                EventSetting sr;
                foreach (GridViewRow row in gvRule.Rows)
                {
                    sr = new EventSetting();
                    // The cell text must be an EventLevelType name, as written by
                    // SetValueToPageControl or taken from the event level item text.
                    sr.EventLevel = (EventLevelType)Enum.Parse(typeof(EventLevelType), row.Cells[0].Text);
                    sr.EventLevelStatus = true;
                    sr.SensorField = sensorField;

                    // The cell holds the keyword HTML-encoded, as the trap rules' cells are.
                    sr.SettingValue = HttpUtility.HtmlDecode(row.Cells[4].Text).Trim();
                    // The full-match label saves as Equal and any other match type saves as Like.
                    sr.Expression = row.Cells[5].Text.Trim() == Resources.Messages.SensorSetting_Fullmatch ? CompareExpressionType.Equal : CompareExpressionType.Like;
                    sr.ValueType = EventValueType.String;
                    sensorProfileInfo.EventSettingInfo.Add(sr);
                }
            }

            return true;
        }

    }
}
