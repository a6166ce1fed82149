/*
 * Drives a maintenance page for browsing profile templates and scripts, creating, editing and
 * hiding scripts, and opening the profile, script or quick task wizards. On every load it reads
 * the postback event argument, shaped "type|mark", to decide which of the three task controls is
 * shown, and it marks the other two hidden. It then applies visibility that depends on privileges
 * and registers the client layout scripts. Tab, list and search clicks go through
 * BindProfileNames, SetProfileRightData or ShowScriptConfigs, which query the shared device
 * manager client and rebind the lists. HidCurrTempId carries the selected template label or script
 * id across postbacks, with "common" meaning the common template.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using Resources;
using AjaxControlToolkit;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web.UI.HtmlControls;


namespace RennoNor.MitaLix.CoreServerWeb.Web.Maintenance
{
    public partial class Resource : BasePage
    {
        /// <summary>
        /// These tokens are matched against the first part of the event argument, and "profile" is
        /// also compared with HidCurrTempType.
        /// </summary>
        private const string profile = "profile";
        private const string script = "script";
        private const string quick = "quick";

        /// <summary>
        /// Every query and save on this page goes through this client.
        /// </summary>
        DeviceManagerClient client = DataPool.DevClient;
        public global::RennoNor.MitaLix.CoreServerWeb.Master.DviewCoreWeb Master
        {
            get { return (global::RennoNor.MitaLix.CoreServerWeb.Master.DviewCoreWeb)base.Master; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!IsPostBack)
            {
                Title = Messages.Site_Resource_title;
                HidCurrTempId.Value = "common";
                BindProfileNames();
            }

            // Example: "script|abc" splits to ["script","abc"], so argLength is true and the mark
            // is set. "script|" drops the empty part and yields one element, so the mark is left
            // unchanged.
            string arg = Request.Form[Constant.__EVENTARGUMENT];
            if (!string.IsNullOrEmpty(arg))
            {
                List<string> args = arg.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                bool argLength = args.Count == 2;
                AllTaskType taskType;
                switch (args[0])
                {
                    case script:
                        ProfileTask.Visible = false;
                        QuickTask.Visible = false;
                        ScriptTask.Visible = true;
                        if (argLength)
                        {
                            ScriptTask.ScriptMark = args[1];
                        }
                        // The visible control is reset to its defaults and the other two are
                        // marked hidden, so only one task control holds a live mark.
                        ScriptTask.SetScriptTaskDefault();
                        ProfileTask.ProfileMark = Constant.Hidden;
                        QuickTask.QuickMark = Constant.Hidden;
                        break;
                    case profile:
                        QuickTask.Visible = false;
                        ScriptTask.Visible = false;
                        ProfileTask.Visible = true;
                        if (argLength)
                        {
                            ProfileTask.ProfileMark = args[1];
                        }
                        // The profile defaults are reset only once FirstMark holds a value.
                        if (!string.IsNullOrEmpty(ProfileTask.FirstMark))
                        {
                            ProfileTask.SetProfileTaskDefault();
                        }
                        ScriptTask.ScriptMark = Constant.Hidden;
                        QuickTask.QuickMark = Constant.Hidden;
                        break;
                    // Any token that parses as an AllTaskType name selects the quick task. A token
                    // that does not parse changes no visibility or marks.
                    default:
                        taskType = AllTaskType.LLDP;
                        if (Enum.TryParse<AllTaskType>(args[0], out taskType))
                        {
                            ScriptTask.Visible = false;
                            ProfileTask.Visible = false;
                            QuickTask.Visible = true;
                            if (!string.IsNullOrEmpty(QuickTask.FirstMark))
                            {
                                QuickTask.SetQuickTaskDefault();
                            }
                            // The parsed type is assigned after the optional reset, and the quick
                            // control is then marked Show.
                            QuickTask.QuickTaskCtrl.QuickTaskType = taskType;
                            QuickTask.QuickMark = Constant.Show;

                            ScriptTask.ScriptMark = Constant.Hidden;
                            ProfileTask.ProfileMark = Constant.Hidden;
                        }
                        break;
                }
            }

            // Each callback given to SetAuthorization sets the read-only visibility only on first
            // load, but registers the left-bar client script on every request.
            CommonMethods.SetAuthorization(() =>
            {
                if (!IsPostBack)
                {
                    GridProfile.Columns[2].Visible = !CommonMethods.IsDevPrivRO;

                    LbtnEdit.Visible = false;

                    LbtnShowNewScript.Visible = false;

                    LbtnCreateScriptTask.Visible = !CommonMethods.IsDevPrivRO;
                }

                // IsDevPrivRO is formatted as "True" or "False" into the disableAction call.
                ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(),
                    string.Format("leftBarControl('batchLeft','batchRight',$('#leftBarConBtn a')[0],'1');disableAction('{0}');listItmeDrag(null,null,true);", CommonMethods.IsDevPrivRO), true);
            },
            () =>
            {
                // The extra client call is appended only when the device privilege is read-only.
                string hideCommonframetask = string.Empty;

                if (CommonMethods.IsDevPrivRO)
                {
                    if (!IsPostBack)
                    {
                        GridProfile.Columns[2].Visible = false;   
                        LbtnCreateScriptTask.Visible = false;
                    }
                    hideCommonframetask = "hideCommonTaskLink();";
                }

                ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(),
                    "leftBarControl('batchLeft','batchRight',$('#leftBarConBtn a')[0],'1');listItmeDrag(tempDrapStart,tempDrapUpdate);" + hideCommonframetask, true);
            });
        }

        /// <summary>
        /// The module's list shows the store's stored-profile counts after any postback (a profile task may have
        /// stored or deleted one), not the ones kept in view state.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (IsPostBack && PProfileSpecificList.Visible)
            {
                SetProfileRightData();
            }
        }

        /// <summary>
        /// Returns the edit box's text with surrounding whitespace trimmed.
        /// </summary>
        public string GetScriptContent
        {
            get { return TxtAreaEditScript.Text.Trim(); }
        }

        /// <summary>
        /// Sets tempSearch from the search box whose postback raised this request. The event target
        /// uses '$' separators, so they are swapped for '_' to compare with the controls' client
        /// IDs. The profile branch builds a filter even for an empty search value. The script
        /// branch needs a non-empty value. A clear-button postback leaves tempSearch unset.
        /// </summary>
        private void SetSearchConditional(bool isProfile)
        {
            string arg = Request.Form[Constant.__EVENTTARGET];
            if (!string.IsNullOrEmpty(arg))
            {
                arg = arg.Replace("$", "_");
                if (isProfile)
                {
                    if (!arg.Equals(SearchCtrlProfile.ClearBtnID))
                    {
                        tempSearch = new SearchHelper();
                        tempSearch.BlurSearchValue = SearchCtrlProfile.CurrSearchValue;
                        tempSearch.BlurSearchFileds = new List<string>() { "Name" };
                    }
                }
                else
                {
                    if (!arg.Equals(SearchCtrlScript.ClearBtnID) && !string.IsNullOrEmpty(SearchCtrlScript.CurrSearchValue))
                    {
                        tempSearch = new SearchHelper();
                        tempSearch.BlurSearchValue = SearchCtrlScript.CurrSearchValue;
                        tempSearch.BlurSearchFileds = new List<string>() { "Name" };
                    }
                }
            }
        }

        /// <summary>
        /// Set per request only by SetSearchConditional, then passed to the category queries. It
        /// stays null when no search applies.
        /// </summary>
        SearchHelper tempSearch;

        private void SetProfileRightData()
        {
            // The grid is rebound only when rows come back, so an empty result leaves the rows
            // restored from view state on screen.
            var profData = client.GetProfileTemplateByTmpLabel(HidCurrTempId.Value, CommonMethods.UserGroupID, Preferences.LoadLanguageFromCookie());
            if (profData != null && profData.Any())
            {
                GridProfile.DataSource = profData;
                GridProfile.DataBind();
            }

            ProfileScheme prof = client.GetProfileSchemeByLabel(HidCurrTempId.Value, Preferences.LoadLanguageFromCookie());
            if (prof != null)
            {
                LabTName.Text = prof.Name;
                LabTDesc.Text = prof.Description;
                // The description label is hidden whenever the description is null or empty.
                LabTDesc.Attributes["style"] = !string.IsNullOrEmpty(prof.Description) ? "display:block" : "display:none";
            }
        }

        /// <summary>
        /// With hasScript set, this loads the script chosen in HidCurrTempId and shows its name,
        /// description and content, with the content box disabled. The two panels follow hasScript
        /// even if the lookup returns null.
        /// </summary>
        private void SetScriptRightContent(bool hasScript)
        {
            if (hasScript)
            {
                var script = client.GetScriptById(HidCurrTempId.Value);
                if (script != null)
                {
                    LabTName.Text = CommonMethods.ShowNullText(script.Name, null, null, true);
                    LabTDesc.Text = CommonMethods.ShowNullText(script.Description, null, null, true);
                    LabTDesc.Attributes["style"] = !string.IsNullOrEmpty(script.Description) ? "display:block" : "display:none";
                    TxtAreaEditScript.Text = script.Content;
                    TxtAreaEditScript.Enabled = false;
                }
            }
            PScriptRightList.Visible = hasScript;
            PTempInfo.Visible = hasScript;
        }

        /// <summary>
        /// Groups the categories under localized headings from GetProfileDic. Example: labels
        /// {"APProfile","MultiSSIDConfiguration"} give a SMBAP heading followed by that category,
        /// and a WirelessSC heading followed by APProfile. A category whose label is in no group is
        /// left out. A heading is added only when its group has a match.
        /// </summary>
        private void BindProfileNames()
        {
            SetSearchConditional(true);

            // The null result is replaced by an empty list, so cats is never null after this line.
            var cats = client.GetProfileCategory(CommonMethods.UserGroupID, tempSearch, Preferences.LoadLanguageFromCookie()) ?? new List<ProfileCategory>();

            var allCats = new List<ProfileCategory>();

            if (cats != null && cats.Any())
            {
                var profLabels = cats.Select(t => t.Label).ToList();
                var dic = GetProfileDic();
                foreach (var entry in dic)
                {
                    var exsitProfiles = entry.Value.Intersect(profLabels).ToList();
                    if (exsitProfiles != null && exsitProfiles.Any())
                    {
                        // A heading item has a name but no Label, which
                        // DataListProfileTemp_ItemDataBound uses to render it as a static row.
                        var item = new ProfileCategory();
                        item.Name = entry.Key;
                        allCats.Add(item);
                        allCats.AddRange(cats.Where(o => exsitProfiles.Contains(o.Label)));
                    }
                }
            }
            else
            {
                // Reached only with an empty list, so the data list binds with no items.
                allCats = cats;
            }

            DataListProfileTemp.DataSource = allCats;
            DataListProfileTemp.DataBind();

            // Re-selects the current item on the client. The id is JavaScript-encoded because it
            // is placed inside a quoted literal.
            ScriptManager.RegisterStartupScript(SearchCtrlProfile, SearchCtrlProfile.GetType(), CommonMethods.GetUniqueScriptName(),
                string.Format("selectTemp('{0}');", HttpUtility.JavaScriptStringEncode(HidCurrTempId.Value)), true);
        }

        /// <summary>
        /// Rebinds the script list, adjusts the current selection according to which control posted
        /// back, fills the right panel, and re-selects the item on the client. SetSearchConditional
        /// must run first so tempSearch reaches the query.
        /// </summary>
        private void ShowScriptConfigs()
        {
            SetSearchConditional(false);

            var scrps = client.GetScriptCategory(CommonMethods.UserGroupID, tempSearch) ?? new List<ScriptCategory>();           
            var scrpList = scrps;
            bool hasData = scrps != null && scrps.Any();
            bool isQuery = false;
            // The search box is shown only when scripts exist, unless the search branch below
            // re-shows it.
            SearchCtrlScript.Visible = hasData;

            string arg = Request.Form[Constant.__EVENTTARGET];
            if (hasData)
            {
                if (!string.IsNullOrEmpty(arg))
                {
                    arg = arg.Replace("$", "_");
                    // After a script is saved while a search is active, the list is filtered in
                    // memory by case-insensitive name containment. Example: "cfg" keeps "VlanCfg".
                    if (!string.IsNullOrEmpty(SearchCtrlScript.CurrSearchValue) && arg.Equals(LbtnSaveNewScript.ClientID))
                    {
                        scrpList = scrpList.Where(g => g.Name.ToUpper().Contains(SearchCtrlScript.CurrSearchValue.ToUpper())).ToList();
                    }
                    if (arg.Equals(LbtnTabScript.ClientID))
                    {
                        // Switching to the script tab selects the first script. This relies on
                        // hasData, so First() has an element.
                        HidCurrTempId.Value = scrps.First()._id;
                    }
                    if (arg.Equals(SearchCtrlScript.SearchBtnID))
                    {
                        // After a search, selectTemp receives an empty id instead of the stored
                        // selection.
                        isQuery = true;
                    }
                }
            }
            else
            {
                // When nothing matches a search, the search box stays visible so the query can be
                // changed. Otherwise the empty list clears the selection.
                if (!string.IsNullOrEmpty(arg) && arg.Replace("$", "_").Equals(SearchCtrlScript.SearchBtnID))
                {
                    SearchCtrlScript.Visible = true;
                }
                else
                {
                    HidCurrTempId.Value = string.Empty;
                }
            }

            DataListScriptTemp.DataSource = scrpList;
            DataListScriptTemp.DataBind();

            SetScriptRightContent(hasData);

            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(),
                string.Format("selectTemp('{0}'); scriptCommandLineAdjust();", isQuery ? string.Empty : HttpUtility.JavaScriptStringEncode(HidCurrTempId.Value)), true);
        }

        /// <summary>
        /// Maps each localized heading to the profile labels grouped under it. A new dictionary is
        /// built on every call.
        /// </summary>
        private Dictionary<string, List<string>> GetProfileDic()
        {
            var dic = new Dictionary<string, List<string>>()
            { 
                { Messages.BatchConfig_Template_UnifyAPS , new List<string>(){"ModifyRadioSettings"} },
                { Messages.BatchConfig_Template_UnifyAPM, new List<string>(){"ManagedAccessPoint"} },
                { Messages.BatchConfig_Template_SMBAP, new List<string>(){"DhcpDynamicPoolConfiguration","MultiSSIDConfiguration","SecurityConfiguration","SystemConfiguration","WirelessConfiguration","WirelessMacAclSettings","WirelessScheduleSettings"} },
                { Messages.BatchConfig_Template_WirelessSC, new List<string>(){"APProfile","DistributedTunnelingConfiguration","GlobalConfiguration","Networks","RFManagement","SNMPTrapConfiguration","WirelessGlobalConfiguration","WirelessSNMPTrapConfiguration"} }
            };
            return dic;
        }

        /// <summary>
        /// Fills the model and stored-count cells for each data row.
        /// </summary>
        protected void GridProfile_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;
            if (row.RowType == DataControlRowType.DataRow)
            {
                ProfileTemplateView prf = row.DataItem as ProfileTemplateView;
                if (!string.IsNullOrEmpty(prf.Name))
                {
                    Label labSuit = row.FindControl("LabSuit") as Label;
                    Label labCount = row.FindControl("LabStored") as Label;
                    if (prf.SuitableFor != null && prf.SuitableFor.Any())
                    {
                        // Models are de-duplicated before joining, so models A, B, A show as "A,
                        // B". The count is written only when SuitableFor has entries.
                        labSuit.Text = (string.Join(", ", prf.SuitableFor.Select(g => g.Model).Distinct().ToList()));
                        labCount.Text = prf.StoreProfileCount.ToString();
                    }
                }
            }
        }

        protected void DataListScriptTemp_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            DataListItem item = e.Item;
            if (item.ItemType == ListItemType.AlternatingItem || item.ItemType == ListItemType.Item)
            {
                Label labName = item.FindControl("LalName1") as Label;
                ScriptCategory cat = item.DataItem as ScriptCategory;
                // The name is HTML-encoded before it is put into the label's markup.
                labName.Text = Server.HtmlEncode(cat.Name);
            }
        }

        protected void DataListProfileTemp_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            DataListItem item = e.Item;
            if (item.ItemType == ListItemType.AlternatingItem || item.ItemType == ListItemType.Item)
            {
                HtmlGenericControl itemMoved = item.FindControl("itemMoved") as HtmlGenericControl;
                HtmlGenericControl itemStatic = item.FindControl("itemStatic") as HtmlGenericControl;
                ProfileCategory cat = item.DataItem as ProfileCategory;
                // Items with a Label show the itemMoved element. Heading items from
                // BindProfileNames have no Label and show itemStatic instead.
                itemMoved.Visible = !string.IsNullOrEmpty(cat.Label);
                itemStatic.Visible = string.IsNullOrEmpty(cat.Label);
            }
        }

        /// <summary>
        /// Reads the selection and type from hidden fields the client sets before posting. "common"
        /// switches to the common list panel.
        /// </summary>
        protected void LbtnShowTempList_Click(object sender, EventArgs e)
        {
            bool isCommon = HidCurrTempId.Value.Equals("common");
            bool isProfile = HidCurrTempType.Value.Equals(profile);

            PProfileCommonList.Visible = isCommon;
            PProfileSpecificList.Visible = !isCommon;

            if (isProfile)
            {
                if (!isCommon)
                {
                    SetProfileRightData();
                } 
                else
                {
                    LabTName.Text = Messages.BatchConfig_commonTemplate;
                    LabTDesc.Text = Messages.BatchConfig_CommonTeplateDesc;
                }
            }
            else
            {
                ShowScriptConfigs();
            }
        }

        protected void LbtnSaveScript_Click(object sender, EventArgs e)
        {
            // The content is taken untrimmed, while the name and description are trimmed.
            string content = TxtArea.Text;

            Script script = new Script();
            script.Content = content;
            script.Name = TxtSName.Text.Trim();
            script.Description = TxtSDesc.Text.Trim();
            script.UsrGrpId = CommonMethods.UserGroupID;
             var scriptID = client.CreateScript(script);

            // The new id becomes the selection, so the refreshed list and the right panel show the
            // script just created.
            HidCurrTempId.Value = scriptID;

            ShowScriptConfigs();

            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(),
                string.Format("subWindowHide();$(window).scrollTop(0);$('#showTemp').next().show();;ShowMsg('{0}','','notice');", Messages.Global_CreateMsg), true);
        }

        /// <summary>
        /// Saves the chosen script with the commands edited in its (then enabled) text box.
        /// </summary>
        protected void LbtnSaveEditScript_Click(object sender, EventArgs e)
        {
            Script script = client.GetScriptById(HidCurrTempId.Value);
            if (script != null)
            {
                // The content is read straight from the posted form by UniqueID instead of from
                // Text, because the server renders the box disabled. CreateScript is called with
                // the fetched script, so the same object is stored with its new content.
                script.Content = Request.Form[TxtAreaEditScript.UniqueID];
                client.CreateScript(script);
            }
            ShowScriptConfigs();
        }

        /// <summary>
        /// Deletes the chosen script: it is kept hidden, as the data layer leaves hidden scripts out.
        /// </summary>
        protected void LinkBtnDel_Click(object sender, EventArgs e)
        {
            Script script = client.GetScriptById(HidCurrTempId.Value);
            if (script != null)
            {
                // The script is stored again with Hidden set. Clearing HidCurrTempId leaves
                // ShowScriptConfigs with no selection unless a later branch sets one.
                script.Hidden = true;
                client.CreateScript(script);
            }
            HidCurrTempId.Value = string.Empty;
            ShowScriptConfigs();
        }

        /// <summary>
        /// The clicked tab is identified by comparing the sender's ClientID with the profile tab.
        /// All panels and tab styles are then set for that side.
        /// </summary>
        protected void TabChange_Click(object sender, EventArgs e)
        {
            LinkButton lbtn = (LinkButton)sender;
            bool isProfile = lbtn.ClientID.Equals(LbtnTabProfile.ClientID);
            bool isCommon = HidCurrTempId.Value.Equals("common");
            LbtnTabProfile.CssClass = isProfile ? Constant.SelectCss : Constant.UnselectCss;
            LbtnTabScript.CssClass = !isProfile ? Constant.SelectCss : Constant.UnselectCss;
            
            PProfileLeft.Visible = isProfile;
            PProfileRightList.Visible = isProfile;
            // The common list panel shows only on the profile tab with "common" selected.
            PProfileCommonList.Visible = !isProfile ? false : isCommon;
            PProfileSpecificList.Visible = isProfile && !isCommon;
            // The new-script button depends on the user privilege, not the device privilege used
            // elsewhere.
            LbtnShowNewScript.Visible = !CommonMethods.IsUserPrivRO && !isProfile;

            PScriptLeft.Visible = !isProfile;
            PScriptRightList.Visible = !isProfile;
            // On the script tab this value is overwritten later by ShowScriptConfigs through
            // SetScriptRightContent.
            PTempInfo.Visible = isProfile;

            // Both search boxes are reset first. ShowScriptConfigs then re-decides the script
            // search visibility.
            SearchCtrlProfile.SetSearchAndCloseVisibleStatus(false, false);
            SearchCtrlScript.SetSearchAndCloseVisibleStatus(false, false);

            if (isProfile)
            {
                if (isCommon)
                {
                    LabTName.Text = Messages.BatchConfig_commonTemplate;
                    LabTDesc.Text = Messages.BatchConfig_CommonTeplateDesc;
                    LabTDesc.Attributes["style"] = "display:block";
                }
                else
                {
                    SetProfileRightData();
                }

                ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(),
                  string.Format("selectTemp('{0}'); setOtherHeight('profile');", HttpUtility.JavaScriptStringEncode(HidCurrTempId.Value)), true);
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(),
                    string.Format("setOtherHeight('script');"), true);
                ShowScriptConfigs();
            }
        }

        /// <summary>
        /// The event argument uses the same "type|mark" form as OnLoad, and its first token picks
        /// the wizard. Every token other than script or profile opens the quick task wizard. Each
        /// branch prepares its control, resets that wizard's time schedule, and then opens the
        /// shared taskLayer window.
        /// </summary>
        protected void LbtnShowTaskWizard_Click(object sender, EventArgs e)
        {
            string arg = Request.Form[Constant.__EVENTARGUMENT];
            if (!string.IsNullOrEmpty(arg))
            {
                List<string> args = arg.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                string script = string.Empty;
                switch (args[0])
                {
                    case Resource.script:
                        script = string.Format("{0}{1}", "getArgs();resetTimeSchedule('scriptTimeSchedule');", string.Format("subWindowShow('taskLayer', '{0}');", Messages.Global_CreateNewTask));
                        ScriptTask.BindScriptDevs();
                        break;
                    case Resource.profile:
                        ProfileTask.InitProfileTemplate();
                        script = string.Format("{0}{1}", "resetTimeSchedule('profileTimeSchedule');", string.Format("subWindowShow('taskLayer', '{0}');", Messages.Global_CreateNewTask));
                        break;
                    default:
                        QuickTask.BindQuickDevs();
                        script = string.Format("{0}{1}", "resetTimeSchedule('quickTimeSchedule');", string.Format("subWindowShow('taskLayer', '{0}');", Messages.Global_CreateNewTask));
                        break;
                }

                ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(),
                  string.Format("{0};", script), true);
            }
        }

        /// <summary>
        /// The sender's ClientID selects which list to rebuild. A button that belongs to neither
        /// search control rebuilds nothing.
        /// </summary>
        protected void Template_Search(object sender, EventArgs e)
        {
            LinkButton lbtn = (LinkButton)sender;
            string clientID = lbtn.ClientID;

            if (clientID.Equals(SearchCtrlScript.SearchBtnID) || clientID.Equals(SearchCtrlScript.ClearBtnID))
            {
                ShowScriptConfigs();
            }
            else if (clientID.Equals(SearchCtrlProfile.SearchBtnID) || clientID.Equals(SearchCtrlProfile.ClearBtnID))
            {
                BindProfileNames();
            }

            // Clear buttons also re-select the stored item on the client, because a cleared search
            // would otherwise leave nothing selected.
            if (clientID.Equals(SearchCtrlProfile.ClearBtnID) || clientID.Equals(SearchCtrlScript.ClearBtnID))
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(),
                  string.Format("selectTemp('{0}');", HttpUtility.JavaScriptStringEncode(HidCurrTempId.Value)), true);
            }
        }
    }
}
