/*
 * A multi-step wizard control that builds a profile configuration task. The user fills in a
 * profile template, selects devices, sets a schedule, confirms, then submits. Across postbacks,
 * ViewState carries the template label and name, the "diff" flag, the applicable OIDs, the
 * stored-profile flag, the id of the profile being edited and the entered values. The host sets
 * ProfileMark, OnLoad fetches the template view once, and InitProfileTemplate then fills the
 * template control from that state. SetProfileTaskDefault clears the once-only marker so the next
 * load fetches again. Client-side wizard steps are switched by startup scripts that call
 * changeWizard.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Template;
using Resources;
using System.Collections;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{

    public partial class ProfileTask : System.Web.UI.UserControl
    {
        private DeviceManagerClient client = DataPool.DevClient;
        /// <summary>
        /// Search and sort state for the stored-profile grid. As a plain field it lives for one
        /// request only, so OnLoad rebuilds it by ref before paging or sorting uses it.
        /// </summary>
        DeviceManager.SearchHelper pSearch;

        protected override void OnLoad(EventArgs e)
        {
            // With no ProfileMark the control stays idle, and a mark equal to Constant.Hidden also
            // skips all setup.
            if (!string.IsNullOrEmpty(ProfileMark))
            {
                if (ProfileMark.Equals(Constant.Hidden))
                    return;

                // Runs on every load so the device selector receives its two paging callbacks on
                // each request.
                DevProfile.Initialize(false, SelectMode.All, GetAllProfileDevs, GetSelectedProfileDevs, false, true, false);

                // The "hasValued" key is a once-only guard: the template view is fetched on the
                // first load after ProfileMark is set or after SetProfileTaskDefault clears the
                // key.
                if (this.ViewState["hasValued"] == null)
                {
                    ProfileTemplateView tempView = this.client.GetProfileTemplateViewById(this.ProfileMark, CommonMethods.UserGroupID, Preferences.LoadLanguageFromCookie());

                    // If the view is null, none of the template keys are set, but the guard is
                    // still marked, so later loads do not fetch again.
                    if (tempView != null)
                    {
                        this.ViewState["mName"] = tempView.Label;
                        this.ViewState["mNameTxt"] = tempView.Name;
                        this.ViewState["diff"] = tempView.Different;
                        // The OIDs are kept as a List<string>, and setProfileTempContent joins
                        // them with commas.
                        this.ViewState["oid"] = tempView.SuitableFor.Select(p => p.OID).ToList();
                        // The setter also toggles visibility of the storeProfile block.
                        hasStoredProfile = tempView.StoreProfileCount > 0;
                    }
                    this.ViewState["hasValued"] = "marked";
                }

                ProfileTmp.Attributes.CssStyle.Add("display", "none");

                // The grid and pager are wired only when the template already has stored profiles;
                // otherwise pSearch stays unset for this request.
                if (hasStoredProfile)
                {
                    // The three named columns are the ones the non-exact search applies to.
                    CommonMethods.SetNoExactSearchAndClearConditional(ref pSearch, SearchCtrlProfile, GridProfile, new List<string> { "ProfileName", "Description", "CreateTime" });

                    // The pager fetches each page through GetUserProfile and renders it into
                    // GridProfile.
                    CommonPagerProfile.Retrieve = GetUserProfile;
                    CommonPagerProfile.Target = GridProfile;
                }

            }
        }

        public string ProfileName
        {
            // Null until OnLoad has read a template view.
            get { return ViewState["mNameTxt"] as string; }
        }

        public string ProfileMark
        {
            // Template id supplied by the host. It keys the template view lookup, the
            // stored-profile list and TmpId for new profiles.
            get { return this.ViewState["pmark"] as string; }
            set { this.ViewState["pmark"] = value; }
        }

        public string FirstMark
        {
            // Returns "marked" once OnLoad has fetched the template view, and null after a reset.
            get { return this.ViewState["hasValued"] as string; }
        }

        private Hashtable ProfileValueHT
        {
            // Template input values captured from the request at the step-one "next" click. The
            // confirm and submit handlers read them back as a dictionary.
            get { return this.ViewState["ProfileValueHT"] as Hashtable; }
            set { this.ViewState["ProfileValueHT"] = value; }
        }

        /// <summary>
        /// Copies the cached template data into ProfileTmp and rebuilds its view. With isInit false
        /// it acts as a reset and also tells the client the remaining stored-profile count.
        /// </summary>
        private void setProfileTempContent(bool isInit, int count = 0)
        {
            this.ProfileTmp.ModuleName = this.ViewState["mName"] as string;
            this.ProfileTmp.ModuleNameText = this.ViewState["mNameTxt"] as string;
            // For example, a list of "1.3" and "1.4" becomes "1.3,1.4". Later callers split it
            // back on commas, dropping empty entries.
            this.ProfileTmp.DeviceObjectOID = string.Join(",", this.ViewState["oid"] as List<string>);

            if (isInit)
                this.ProfileTmp.TemplateID = this.ViewState["diff"] != null && (bool)this.ViewState["diff"] ? ProfileMark : null;

            this.ProfileTmp.InitView(false, true);

            // Example: after a delete leaves 3 stored profiles, count is 3, so the script calls
            // updateResProfileCount with the mark and 3.
            if (!isInit)
                ScriptManager.RegisterStartupScript(UpStoreProfile, UpStoreProfile.GetType(), CommonMethods.GetUniqueScriptName(),
                    string.Format("resetProfile('{0}','{1}');updateResProfileCount('{2}','{3}');", ProfileTmp.DivControl.ClientID, "", ProfileMark, count),
                    true);
        }


        /// <summary>
        /// Stored under the "count" key, although it holds a bool. It reads false when never set.
        /// </summary>
        private bool hasStoredProfile
        {
            set 
            { 
                this.ViewState["count"] = value;
                this.storeProfile.Visible = value;
            }
            get { return this.ViewState["count"] != null && (bool)this.ViewState["count"]; }
        }

        #region for profile create

        /// <summary>
        /// Id of the stored profile loaded for editing. Null means the wizard is creating a new
        /// profile, and LbtnSubmit branches on this.
        /// </summary>
        private string profileID
        {
            get { return this.ViewState["pid"] as string; }
            set { this.ViewState["pid"] = value; }
        }

        /// <summary>
        /// Builds the task from the current form values. It runs at both confirm and submit, so
        /// edits made between the two show up in the submitted task.
        /// </summary>
        private Task GetTask()
        {
            Task diagTask = new Task();
            diagTask.TaskName = this.TxtTaskName.Text;
            diagTask.Description = this.TxtTaskDesp.Text;
            diagTask.Kind = TaskKind.ProfileConfig;
            diagTask.UsrGrpId = CommonMethods.UserGroupID;
            diagTask.Creator = CommonMethods.UserID;

            string taskTime = string.Empty;

            if (this.TimeSet.IsOnce)
            {
                // An execution date of "-1" selects immediate execution, which leaves ExecTime and
                // ExecDate unset. ActiveSpan is filled for both one-off cases.
                if (this.TimeSet.SingleTimeSetting.ExeDate() == "-1")
                {
                    diagTask.TaskEffect = EffectPeriod.Immediate;
                }
                else
                {
                    diagTask.TaskEffect = EffectPeriod.Once;
                    string time = this.TimeSet.SingleTimeSetting.ExeTime(out taskTime);
                    diagTask.ExecTime = time;
                    diagTask.ExecDate = this.TimeSet.SingleTimeSetting.ExeDate();
                }

                diagTask.ActiveSpan = this.TimeSet.SingleTimeSetting.ExpireTime();
            }
            else
            {
                // For the recurring schedule, the effect period comes from MultiTimeSetting and
                // ActiveSpan is left unset.
                string date = this.TimeSet.MultiTimeSetting.GetExecDate(out taskTime);
                diagTask.ExecTime = this.TimeSet.MultiTimeSetting.GetExecTime();
                diagTask.ExecDate = date;
                diagTask.StartTime = this.TimeSet.MultiTimeSetting.GetStartDate();
                diagTask.EndTime = this.TimeSet.MultiTimeSetting.GetEndDate();
                diagTask.TaskEffect = this.TimeSet.MultiTimeSetting.GetTaskEffect();
            }

            return diagTask;
        }

        public void SetProfileTaskDefault()
        {
            // Clearing the guard makes the next OnLoad read the template view again.
            this.ViewState["hasValued"] = null;
            DevProfile.ClearSearchValue();
            DevProfile.SetSelectedIds(null);
            DevProfile.CommonSelector.SelectMode = SelectMode.All;

            this.SearchCtrlProfile.SearchValue = string.Empty;
            this.SearchCtrlProfile.SetSearchAndCloseVisibleStatus(false, false);
            this.TxtTaskName.Text = string.Empty;
            this.TxtTaskDesp.Text = string.Empty;

            // The template XML is cleared and the edit panel hidden only if a stored profile was
            // loaded for editing.
            if (profileID != null)
            {
                this.profileID = null;
                this.ProfileTmp.ProfileXmlText = null;
                this.PProfileContent.CssClass = Constant.Hidden;
            }

            this.CkSave.Checked = false;
            this.TxtPName.Text = string.Empty;
            this.TxtPDesc.Text = string.Empty;
        }

        /// <summary>
        /// Needs the "oid" and name keys that OnLoad caches, so it must run after a load that
        /// fetched the template view. It opens wizard step 1 and unticks the save box on the
        /// client.
        /// </summary>
        public void InitProfileTemplate()
        {
            setProfileTempContent(true);
            TaskConfirm.ClearHtmlText();

            if (hasStoredProfile)
                CommonPagerProfile.DataBind(false);

            // The back link passes the template's OID list and the template div id to
            // BackToProfile.
            LinkButton1.OnClientClick = string.Format("return BackToProfile('{0}','{1}');", ProfileTmp.DeviceObjectOID, ProfileTmp.DivControl.ClientID);
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), CommonMethods.GetUniqueScriptName(), "changeWizard('setProfileInfo','selDevs','profileTaskInfo','taskConfirm',1);$('#Ckdiv input').attr('checked',false);showSaveContent($('#Ckdiv input'));", true);
        }

        #endregion

        /// <summary>
        /// Device selector callback. It lists devices that support the template's OIDs, filtered by
        /// stack mode and the selector's search. A null result becomes an empty list so binding
        /// still works.
        /// </summary>
        private object GetAllProfileDevs(int pageSize, int pageIndex, out int pageCount)
        {
            var list = this.client.GetSupportProfileDeviceByOIDList(
                  out pageCount, pageIndex, pageSize, ProfileTmp.DeviceObjectOID.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries).ToList(),
                  this.DDlistDevStackType.SelectedValue.Equals("Stack"), CommonMethods.UserGroupID, DevProfile.Search);

            return list ?? new List<ScriptDevice>();
        }

        /// <summary>
        /// Pages through only the devices already chosen in the selector, using the same
        /// null-to-empty rule.
        /// </summary>
        private object GetSelectedProfileDevs(int pageSize, int pageIndex, out int pageCount)
        {
            var list = this.client.GetScriptDevicesByIds(
                out pageCount, pageIndex, pageSize, DevProfile.GetSelectedIDs(), CommonMethods.UserGroupID, DevProfile.Search);

            return list ?? new List<ScriptDevice>();
        }

        private object GetUserProfile(int pageSize, int pageIndex, out int pageCount)
        {
            // Lists stored profiles under ProfileMark for the user group, using the pSearch built
            // in OnLoad.
            return CommonMethods.GetDataSource<ProfileView>(this.client.GetProfiles(out pageCount, pageIndex, pageSize, ProfileMark, CommonMethods.UserGroupID, pSearch), 5);
        }

        protected void GridProfile_Sorting(object sender, GridViewSortEventArgs e)
        {
            // Updates pSearch in place with the new sort and rebinds within the same request.
            CommonMethods.SetGridSortingValue(GridProfile, ref pSearch, e);
            CommonPagerProfile.DataBind(true);
        }

        /// <summary>
        /// Edit and delete run through client script. The script writes the profile id into
        /// hfProfileID and then triggers the hidden lbtnEdit or lbtnDelete postback.
        /// </summary>
        protected void GridProfile_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;

            if (row.RowType == DataControlRowType.DataRow)
            {
                ProfileView profile = row.DataItem as ProfileView;
                LinkButton editLB = e.Row.FindControl("LbtnEdit") as LinkButton;
                LinkButton deleteLB = e.Row.FindControl("LbtnDel") as LinkButton;

                // The trailing "return false" cancels the row button's own postback.
                editLB.OnClientClick = string.Format("storeProfileAction('{0}','{1}','{2}');return false", hfProfileID.ClientID, profile._id, this.lbtnEdit.ClientID);
                deleteLB.OnClientClick = string.Format("return sureDel(this,'{0}','{1}','{2}')", hfProfileID.ClientID, profile._id, this.lbtnDelete.ClientID);
            }
        }

        protected void lbtnEdit_Click(object sender, EventArgs e)
        {
            // Reads the id that the client script stored in the hidden field. An unknown id leaves
            // the form unchanged.
            Profile profile = this.client.GetProfileById(this.hfProfileID.Value);

            if (profile != null)
            {
                this.TxtPName.Text = profile.ProfileName;
                this.TxtPDesc.Text = profile.Description;
                this.profileID = this.hfProfileID.Value;
                this.ProfileTmp.ProfileXmlText = this.client.GetProfileContentXml(this.hfProfileID.Value);
                // The profile's own OIDs replace the template's OID list for this edit.
                this.ProfileTmp.DeviceObjectOID = string.Join(",", profile.OIDS);
                this.ProfileTmp.InitView(false, true);
                // Ticking the save box means submit will update this profile, or save it under a
                // new name.
                this.CkSave.Checked = true;

                this.PProfileContent.CssClass = Constant.Show;
            }
        }

        /// <summary>
        /// Deletes the profile, then re-reads the template view to refresh the stored count. The
        /// grid is rebound only if profiles remain.
        /// </summary>
        protected void lbtnDelete_Click(object sender, EventArgs e)
        {
            int storeCount = 0;

            this.client.DeleteProfile(new List<string> { this.hfProfileID.Value });
            ProfileTemplateView temp = this.client.GetProfileTemplateViewById(ProfileMark, CommonMethods.UserGroupID, Preferences.LoadLanguageFromCookie());

            // If the view is null, the stored flag keeps its previous value and storeCount stays
            // 0.
            if (temp != null)
            {
                this.hasStoredProfile = temp.StoreProfileCount > 0;
                storeCount = temp.StoreProfileCount;
            }
            
            if (hasStoredProfile)
                CommonPagerProfile.DataBind(true);


            // Example: with 2 stored profiles, deleting the one being edited leaves storeCount 1.
            // The edit state is cleared and the template reset reports 1 to the client.
            if (profileID != null && profileID.Equals(this.hfProfileID.Value))
            {
                this.profileID = null;
                this.CkSave.Checked = false;
                this.TxtPName.Text = string.Empty;
                this.TxtPDesc.Text = string.Empty;

                this.PProfileContent.CssClass = Constant.Hidden;
                this.setProfileTempContent(false, storeCount);
            }
        }

        protected void lbtnInitProfile_Click(object sender, EventArgs e)
        {
            // Resets the template to its defaults and reports a count of 0.
            this.setProfileTempContent(false, 0);
        }

        protected void LbtnSetProfileNext_Click(object sender, EventArgs e)
        {
            // Captures the posted template inputs before moving to device selection. Later steps
            // use this saved copy instead of the form.
            ProfileValueHT = InvokeTemplate.SaveInputValue(Request);
            this.DevProfile.BindData();

            ScriptManager.RegisterStartupScript(this.LbtnSetProfileNext, this.LbtnSetProfileNext.GetType(), CommonMethods.GetUniqueScriptName(),
               "changeWizard('setProfileInfo','selDevs','profileTaskInfo','taskConfirm',2);", true);
        }

        protected void LbtnShowConfirm_Click(object sender, EventArgs e)
        {
            // The summary joins the template label, the OID list and the display name with
            // Constant.SplitMark.
            this.TaskConfirm.TaskConfirmSetings(GetTask(), (this.ViewState["mName"] as string) + Constant.SplitMark + ProfileTmp.DeviceObjectOID + Constant.SplitMark + ProfileName, null, null,
                RennoNor.MitaLix.Common.Tools.CommonUtils.HashtableToDictionary<object, object>(ProfileValueHT),DevProfile.GetSelectedIDs());

            ScriptManager.RegisterStartupScript(this.LbtnShowConfirm, this.LbtnShowConfirm.GetType(), CommonMethods.GetUniqueScriptName(),
               "changeWizard('setProfileInfo','selDevs','profileTaskInfo','taskConfirm',4);", true);
        }

        protected void LbtnSubmit_Click(object sender, EventArgs e)
        {
            // Outcomes: editing, saved, same name updates in place and keeps the id. Editing,
            // saved, new name creates a separate profile. Not saved always goes to
            // CreateBakProfile. A new profile with the box ticked goes to CreateProfile.
            bool saveFlag = CkSave.Checked;
            bool exists = profileID != null;
            string id = string.Empty;
            Profile p = exists ? client.GetProfileById(profileID) : new Profile();

            p.Content = RennoNor.MitaLix.Common.Tools.CommonUtils.HashtableToDictionary<object, object>(ProfileValueHT); 
            p.Description = TxtPDesc.Text.Trim();
            // The OIDs come from the template control, so an edited profile keeps the OIDs loaded
            // in lbtnEdit_Click.
            p.OIDS = ProfileTmp.DeviceObjectOID.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries).ToList();

            if (exists)
            {
                if (saveFlag)
                {
                    if (p.ProfileName.Equals(TxtPName.Text.Trim()))
                    {
                        client.UpdateProfile(p);
                        id = profileID;
                    }
                    else
                    {
                        p.ProfileName = TxtPName.Text.Trim();
                        id = client.CreateProfile(p);
                    }
                }
                else
                    id = client.CreateBakProfile(p);
            }
            else
            {
                // Group, template id and name are set only for new profiles; an existing profile
                // keeps its own, apart from the rename case.
                p.UsrGrpId = CommonMethods.UserGroupID;
                p.TmpId = ProfileMark;
                p.ProfileName = TxtPName.Text.Trim();

                if (saveFlag)
                    id = client.CreateProfile(p);
                else
                    id = client.CreateBakProfile(p);
            }

            // Only task creation is inside the try. The profile already saved above is not undone
            // if it fails.
            try
            {
                List<string> devicesOIDs = this.DevProfile.GetSelectedIDs();

                Dictionary<string, string> deviceCredentialInfos = new Dictionary<string, string>();
                // Each selected device gets a null credential entry. Dictionary.Add throws on a
                // repeated OID.
                foreach (var oid in devicesOIDs)
                {
                    deviceCredentialInfos.Add(oid, null);
                }
                // GetTask runs again here, so it reads the form as it is at submit time.
                this.client.CreateConfigProfileTask(this.GetTask(), deviceCredentialInfos, id
                    , CommonMethods.GetUserContext());
                ScriptManager.RegisterStartupScript(this.LbtnSubmit, this.LbtnSubmit.GetType(), CommonMethods.GetUniqueScriptName(), 
                    string.Format("subWindowHide();$(window).scrollTop(0);ShowMsg('{0}','','notice');", Resources.Messages.Global_CreateMsg), true);
            }
            catch (Exception)
            {
                // Any exception from task creation only shows a warning message.
                ScriptManager.RegisterStartupScript(this.LbtnSubmit, this.LbtnSubmit.GetType(), CommonMethods.GetUniqueScriptName(), 
                    string.Format("ShowMsg('{0}','','warn');", Resources.Messages.CreateError), true);
            }
        }

        protected void SearchCtrlProfile_Search(object sender, EventArgs e)
        {
            // Rebinds the stored-profile grid with the new search value.
            CommonPagerProfile.DataBind(false);
        }

        protected void DDlistDevType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The same "Stack" value also decides the stack filter in GetAllProfileDevs.
            var isStackMode = this.DDlistDevStackType.SelectedValue.Equals("Stack");
            this.LabStack.Visible = isStackMode;
        }
    }
}
