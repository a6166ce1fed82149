/*
 * User control for viewing, creating and editing a trap mapping: an OID, its type, a description,
 * an optional default flag and, for binding-variable OIDs, a list of value and description rules.
 * ShowTrapMapDetail loads a mapping through the device manager client and fills and locks the
 * form. SetTrapMapDefault prepares an empty form. Rule edits from LbtnAction_Click are kept in
 * view state as TempVaribale items and rebound to the grid on each postback. LbtnSaveTrapMap_Click
 * turns them into a dictionary and sends the mapping to the client as an add or an update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using Resources;
using System.Web.UI.WebControls;
using System.Web.UI;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class TrapMapControl : UserControl
    {
        #region Constant
        /// <summary>
        /// Rule limit: when the current count equals this value, SetBingingRuleCount registers
        /// disableAddRule().
        /// </summary>
        private const int maxRule = 64;
        #endregion

        #region private property
        private DeviceManagerClient client = DataPool.DevClient;
        private bool isDefault = false;
        /// <summary>
        /// Read once when the control is created; DisableAction uses it to show or hide the editing
        /// parts of the form.
        /// </summary>
        private bool isAdminUserGrp = CommonMethods.IsAdminUserGroup;
        #endregion

        #region override OnLoad

        /// <summary>
        /// isDefault is recomputed on every request, so the default check box is shown only while
        /// the "default" request value matches the fixed key.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            string hookStr = Request["default"];
            isDefault = !String.IsNullOrEmpty(hookStr) && hookStr == "DEFAULT_HOOK_KEY_PLACEHOLDER";
            CKHook.Visible = isDefault;
            
        }

        #endregion

        /// <summary>
        /// Values are the enum names, so LbtnSaveTrapMap_Click can parse SelectedValue back to
        /// TrapOIDType.
        /// </summary>
        private void BindOIDType()
        {
            DDListType.Items.Add(new ListItem(Messages.TrapMap_TrapOID, TrapOIDType.TrapOID.ToString()));
            DDListType.Items.Add(new ListItem(Messages.TrapMap_BindingVariableOID, TrapOIDType.BindingVariableOID.ToString()));
        }

        /// <summary>
        /// TrapMapId is stored even when the id is empty or unknown, but IsEdit is set only when
        /// the client returns a mapping. The OID and type are locked for an existing mapping; the
        /// description stays editable only for admins.
        /// </summary>
        public void ShowTrapMapDetail(string trapmapId)
        {
            this.TrapMapId = trapmapId;
            if (!String.IsNullOrEmpty(trapmapId))
            {
                TrapMap targetTrapMap = client.GetTrapMap(trapmapId);
                if (targetTrapMap != null)
                {


                    IsEdit = true;
                    BindOIDType();
                    DisableAction();
                    if (CKHook.Visible)
                    {
                        CKHook.Checked = targetTrapMap.IsDefault;
                    }
                    TxtSOID.Text = targetTrapMap.TrapOID;
                    TxtSOID.Enabled = false;
                    TxtDesc.Text = targetTrapMap.TrapOIDDesc;
                    DDListType.ClearSelection();
                    DDListType.Enabled = false;
                    DDListType.SelectedValue = targetTrapMap.TrapOIDType.ToString();
                    // Only binding-variable OIDs show the rules panel and fill the grid.
                    var flag = DDListType.SelectedValue == TrapOIDType.BindingVariableOID.ToString();
                    PBValue.CssClass = flag ? Constant.Show : Constant.Hidden;
                    if (flag)
                    {
                        // Each dictionary entry becomes a TempVaribale with a fresh GUID id, which
                        // LbtnAction_Click later matches against CommandArgument. The same list is
                        // also stored in view state.
                        GridBindingVariable.DataSource = BindingVariableList = targetTrapMap.BindingVariableValueDic.Select(t => new TempVaribale()
                        {
                            _id = Guid.NewGuid().ToString(),
                            BindingVariableValue = t.Key,
                            BindingVariableValueDesc = t.Value
                        }).ToList();
                        GridBindingVariable.DataBind();
                        SetBingingRuleCount(BindingVariableList.Count);
                    }
                }

                // Registered whenever the id is non-empty, even if no mapping was found.
                ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(), string.Format("setNodataColspan('{0}');", GridBindingVariable.ClientID), true);
            }
        }

        /// <summary>
        /// Prepares the form for a new mapping; the grid is bound from view state, which holds an
        /// empty list on the first call.
        /// </summary>
        public void SetTrapMapDefault()
        {
            BindOIDType();
            if (isDefault)
            {
                CKHook.Checked = true;
            }
            GridBindingVariable.DataSource = BindingVariableList;
            GridBindingVariable.DataBind();
        }

        #region Utility

        /// <summary>
        /// Refreshes the count label and registers fixGridHeader on every call; the add-rule lock
        /// is registered only at exactly maxRule.
        /// </summary>
        private void SetBingingRuleCount(int count)
        {
            lblCurrentCount.Text = string.Format("{0}", count);
            if (count == maxRule)
            {
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), CommonMethods.GetUniqueScriptName(), "disableAddRule();", true);
            }
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("fixGridHeader('{0}');", PBValue.ClientID), true);
        }

        /// <summary>
        /// For non-admin users this locks the description and hides the grid's last column, the
        /// save button and the rule panel.
        /// </summary>
        private void DisableAction()
        {
            TxtDesc.Enabled = isAdminUserGrp;
            this.GridBindingVariable.Columns[GridBindingVariable.Columns.Count - 1].Visible = isAdminUserGrp;
            this.LbtnSaveTrapMap.Visible = isAdminUserGrp;
            PRule.Visible = isAdminUserGrp;
        }

        #endregion

        #region properties
        /// <summary>
        /// Kept in view state so edit mode survives postbacks; the getter only checks that the key
        /// holds a value.
        /// </summary>
        public bool IsEdit
        {
            get { return this.ViewState["isEdit"] != null; }
            set { this.ViewState["isEdit"] = value; }
        }

        public string TrapMapId
        {
            get { return this.ViewState["mapId"] as string; }
            set { this.ViewState["mapId"] = value; }
        }

        /// <summary>
        /// When nothing is stored, the getter returns a new list that is not kept, so add and
        /// delete assign the list back. Edit changes an item inside the stored list, so it needs no
        /// assignment.
        /// </summary>
        public List<TempVaribale> BindingVariableList
        {
            get { return this.ViewState["bindingData"] as List<TempVaribale> ?? new List<TempVaribale>(); }
            set { this.ViewState["bindingData"] = value; }
        }

        #endregion

        #region event

        protected void GridBindingVariable_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            var row = e.Row;
            if (row.RowType == DataControlRowType.DataRow)
            {
                TempVaribale data = row.DataItem as TempVaribale;
                var lblDiscrib = row.FindControl("LabValueDesc") as Label;
                // The description is HTML-encoded before it is shown in the row label.
                lblDiscrib.Text = Server.HtmlEncode(data.BindingVariableValueDesc);
            }
        }

        protected void GridBindingVariable_PreRender(object sender, EventArgs e)
        {
            if (GridBindingVariable.HeaderRow != null)
            {
                //Specified the corresponding type thead or tbody or tfoot. 
                GridBindingVariable.HeaderRow.TableSection = TableRowSection.TableHeader;
            }
        }

        /// <summary>
        /// CommandName picks the action and CommandArgument carries the row's _id. For example,
        /// "delete" with an id removes the rule with that id, and the count label drops by one.
        /// </summary>
        protected void LbtnAction_Click(object sender, EventArgs args)
        {
            LinkButton l = sender as LinkButton;
            string type = l.CommandName;
            string bindId = l.CommandArgument;
            List<TempVaribale> list = this.BindingVariableList;
            switch (type)
            {
                case "edit":
                    {
                        TempVaribale temp = list.FirstOrDefault(b => b._id == bindId);
                        temp.BindingVariableValue = TxtBindingVaribaleValue.Text;
                        temp.BindingVariableValueDesc = TxtBindingVaribaleValueDesc.Text;
                    }
                    break;
                case "add":
                    TempVaribale newTemp = new TempVaribale();
                    newTemp.BindingVariableValue = TxtBindingVaribaleValue.Text;
                    newTemp.BindingVariableValueDesc = TxtBindingVaribaleValueDesc.Text;
                    var id= Guid.NewGuid().ToString();
                    newTemp._id = id;
                    list.Add(newTemp);
                    this.BindingVariableList = list;
                    break;
                case "delete":
                    list.Remove(list.FirstOrDefault(t => t._id == bindId));
                    this.BindingVariableList = list;
                    break;
            }
            int count = list.Count;
            SetBingingRuleCount(count);

            GridBindingVariable.DataSource = BindingVariableList;
            GridBindingVariable.DataBind();
        }
        

        protected void LbtnSaveTrapMap_Click(Object sendor, EventArgs args)
        {
            // In edit mode the current mapping is reloaded from the client, so only the
            // description, the rules and the default flag change; the OID and type are set only
            // for a new mapping.
            TrapMap targetTrapMap = IsEdit ? client.GetTrapMap(this.TrapMapId) : new TrapMap();

            if (!IsEdit)
            {
                targetTrapMap.TrapOID = TxtSOID.Text;
                targetTrapMap.TrapOIDType = (TrapOIDType)Enum.Parse(typeof(TrapOIDType), DDListType.SelectedValue);
            }
            targetTrapMap.TrapOIDDesc = TxtDesc.Text;
            // Rules are written only for binding-variable OIDs; for example, rules (1,"up") and
            // (1,"down") become {1:"down"}.
            if (targetTrapMap.TrapOIDType == TrapOIDType.BindingVariableOID)
            {
                // Rules sharing a binding value are merged; the last one's description is kept.
                targetTrapMap.BindingVariableValueDic = BindingVariableList.GroupBy(k => k.BindingVariableValue).ToDictionary(g => g.Key, g => g.Last().BindingVariableValueDesc);
            }
            // IsDefault is written only while the check box is visible, so saving without the key
            // keeps the stored flag.
            if (IsEdit)
            {
                if (CKHook.Visible)
                {
                    targetTrapMap.IsDefault = CKHook.Checked;
                }
                client.updateTrapMap(targetTrapMap);
            }
            else
            {
                if (CKHook.Visible)
                {
                    targetTrapMap.IsDefault = CKHook.Checked;
                }
                client.AddTrapMap(targetTrapMap);
            }
            // After saving, the script hides the sub-window, posts back through the reloadGrid
            // link to refresh the list and shows the save message.
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("subWindowHide();DoPostBack($('#reloadGrid a').attr('id'));ShowMsg('{0}', '', 'notice');", Messages.Global_SaveMsg), true);
        }
        #endregion


    }
}
