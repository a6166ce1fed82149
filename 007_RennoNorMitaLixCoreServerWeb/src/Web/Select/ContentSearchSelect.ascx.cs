/*
 * Lets the user pick entries from a checkbox list built from IDAndNameDicSource, a
 * display-text-to-value map kept in ViewState, and gathers the picks in ViewState["content"],
 * which SelectItem also exposes. The host calls InitView, which drops entries already chosen,
 * binds the list on first load and wires SelItems to open the client popup and post back through
 * BtnReload. The search control narrows the list by text, and the manage link button moves checked
 * entries into the chosen set and raises ClickButton. Every rebind removes chosen pairs from the
 * source with the same Intersect-then-Except step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.Common.Tools;
using Resources;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class ContentSearchSelect : UserControl
    {
        // Define one delegate type
        public delegate void ClickButtonHandler(object sender, EventArgs e);

        // An event on the intermediate side
        public event ClickButtonHandler ClickButton;

        /// <summary>
        /// Moves checked items into the chosen set, keyed by their displayed text, then rebinds the
        /// list without them; an item whose text is already a key is skipped, so the first value
        /// stored for a text stays.
        /// </summary>
        protected void lbtnManage_Click(object sender, EventArgs e)
        {
            if (ViewState["content"] == null)
            {
                // Created on first use so the Add and the Intersect below never receive null.
                ViewState["content"] = new Dictionary<string, string>();
            }

            var tempDic = ViewState["content"] as Dictionary<string, string>;

            foreach (ListItem li in CkListContent.Items)
            {
                tempDic = ViewState["content"] as Dictionary<string, string>;
                if (li.Selected && !tempDic.ContainsKey(li.Text))
                {
                    (ViewState["content"] as Dictionary<string, string>).Add(li.Text, li.Value);
                }
            }

            // Intersect then Except compare whole key-value pairs, so an entry drops out only when
            // both text and value match a chosen one; for example, source {A:1, B:2, C:3} with
            // chosen {B:2} leaves A and C. IDAndNameDicSource itself is left unchanged here.
            CkListContent.DataSource = IDAndNameDicSource.Except(IDAndNameDicSource.Intersect(ViewState["content"] as Dictionary<string, string>)).ToDictionary(k => k.Key, v => v.Value);
            CkListContent.DataTextField = "Key";
            CkListContent.DataValueField = "Value";
            CkListContent.DataBind();

            // Hides the client-side #ContentSel element once the postback returns.
            ScriptManager.RegisterStartupScript(lbtnManage, lbtnManage.GetType(), CommonMethods.GetUniqueScriptName(), "$('#ContentSel').hide();", true);

            // Raised last, so handlers see the updated chosen set and the rebound list.
            OnClickButton(sender, e); 
        }

        // OnClickButton method
        private void OnClickButton(object sender, EventArgs e)
        {
            // With no handler attached, nothing is raised.
            if (ClickButton != null)
            {
                ClickButton(sender, e);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Reset on every load; InitView can show lblNoData again.
            cbAll.Visible = false;
            lblNoData.Visible = false;

            ScriptManager.RegisterClientScriptInclude(this, GetType(), CommonMethods.GetUniqueScriptName(), "../../Scripts/WebPage/mutilSelContent.js");

            base.OnLoad(e);
        }

        /// <summary>
        /// Must run after IDAndNameDicSource is set; it decides whether the list is usable and
        /// hooks up the client-side opener.
        /// </summary>
        public void InitView()
        {

            if (IDAndNameDicSource != null)
            {
                if (ViewState["content"] != null)
                {
                    // Unlike the postback handlers, this writes the narrowed map back to
                    // ViewState, so chosen entries stay out of the source on later requests.
                    IDAndNameDicSource = IDAndNameDicSource
                    .Except(IDAndNameDicSource.Intersect(ViewState["content"] as Dictionary<string, string>))
                    .ToDictionary(k => k.Key, v => v.Value);
                }

                // An empty remaining source disables the list and hides the search box, the same
                // as a null source.
                if (!IDAndNameDicSource.Any())
                {
                    lblNoData.Visible = true;
                    CkListContent.Enabled = false;
                    SearchContent.Visible = false;
                }
                else
                {
                    lblNoData.Visible = false;
                    SearchContent.Visible = true;
                    CkListContent.Enabled = true;
                }

                // Binds only on the first request; postbacks rebind in the handlers instead.
                if (!IsPostBack)
                {
                    CkListContent.DataSource = IDAndNameDicSource;
                    CkListContent.DataTextField = "Key";
                    CkListContent.DataValueField = "Value";
                    CkListContent.DataBind();
                }
            }
            else
            {
                lblNoData.Visible = true;
                CkListContent.Enabled = false;
                SearchContent.Visible = false;
            }

            // Clicking SelItems shows the loading block, opens the popup, then posts back with
            // BtnReload as target, built by turning underscores in its ClientID into $, which runs
            // BtnReload_Click.
            SelItems.Attributes["onclick"] = string.Format("$('#divLoading').show();$('#divList').hide();ShowCkAuto('ContentSel',{0},'clickAction','','','noArrow');__doPostBack('{1}','');", SelItems.ClientID, BtnReload.ClientID.Replace("_", "$"));
        }

        /// <summary>
        /// 进入此页面前的站点等内容信息的ID和名称
        /// </summary>
        public Dictionary<string, string> IDAndNameDicSource
        {
            get { return ViewState["IDAndNameDicSource"] as Dictionary<string, string>; }
            set { ViewState["IDAndNameDicSource"] = value; }
        }

        /// <summary>
        /// 是否显示全选
        /// </summary>
        public bool ShowAll { get; set; }

        /// <summary>
        /// 是否超过最大限制
        /// </summary>
        public bool IsMaxItemsPermitted { get; set; }

        /// <summary>
        /// Null until something is chosen or assigned; the setter replaces the whole chosen set.
        /// </summary>
        public Dictionary<string, string> SelectItem
        {
            get
            {
                if (ViewState["content"] != null)
                {
                    return ViewState["content"] as Dictionary<string, string>;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                ViewState["content"] = value;
            }
        }

        protected void SearchContent_Search(object sender, EventArgs e)
        {
            var dicSource = new Dictionary<string, string>();

            if (ViewState["content"] != null)
            {
                IDAndNameDicSource = IDAndNameDicSource
               .Except(IDAndNameDicSource.Intersect(ViewState["content"] as Dictionary<string, string>))
               .ToDictionary(k => k.Key, v => v.Value);
            }

            dicSource = IDAndNameDicSource;

            // The postback target's name, with $ turned into _ so it can be compared with
            // SearchBtnID.
            string controlID = Request.Form[Constant.__EVENTTARGET];

            if (!string.IsNullOrEmpty(controlID))
            {
                controlID = controlID.Replace("$", "_");
                // Filtering happens only when the search button caused the postback and the
                // trimmed text is non-blank; otherwise the full remaining source is bound.
                if (controlID.Equals(SearchContent.SearchBtnID) && !string.IsNullOrEmpty(SearchContent.SearchValue.Trim()))
                {
                    // Case-insensitive substring match on the displayed text; searching "ab" keeps
                    // "LabX" and "ABC".
                    dicSource = IDAndNameDicSource.Where(d => d.Key.ToLower().Contains(SearchContent.SearchValue.Trim().ToLower())).
                        ToDictionary(t => t.Key, t => t.Value);
                }
            }

            CkListContent.DataSource = dicSource;
            CkListContent.DataBind();

            // Asks the client script to re-register item checking after the list is replaced.
            ScriptManager.RegisterStartupScript(BtnReload, BtnReload.GetType(), 
                CommonMethods.GetUniqueScriptName(), string.Format("registerItemChecked();"), true);

        }

        /// <summary>
        /// Target of the SelItems postback: rebinds the unchosen entries into a local map without
        /// writing it back, clears the search state, and swaps the loading block for the list.
        /// </summary>
        protected void BtnReload_Click(object sender, EventArgs e)
        {

            if (IDAndNameDicSource != null)
            {
                Dictionary<string, string> tempDic = null;

                if (ViewState["content"] != null)
                {
                    tempDic = IDAndNameDicSource
                        .Except(IDAndNameDicSource.Intersect(ViewState["content"] as Dictionary<string, string>))
                        .ToDictionary(k => k.Key, v => v.Value);
                }
                else
                {
                    tempDic = IDAndNameDicSource;
                }


                CkListContent.DataSource = tempDic;
                CkListContent.DataTextField = "Key";
                CkListContent.DataValueField = "Value";
                CkListContent.DataBind();
            }


            SearchContent.SearchValue = string.Empty;
            SearchContent.SetSearchAndCloseVisibleStatus(false, false);
            SearchContent.CurrSearchValue = string.Empty;
            ScriptManager.RegisterStartupScript(BtnReload, BtnReload.GetType(),
                CommonMethods.GetUniqueScriptName(), string.Format("registerItemChecked();$('#divLoading').hide();$('#divList').show();"), true);
        }

        protected void cbAll_CheckedChanged(object sender, EventArgs e)
        {
            // Applies the select-all box to every item in the list.
            foreach (ListItem item in CkListContent.Items)
            {
                item.Selected = cbAll.Checked;
            }
        }

        /// <summary>
        /// Checks the select-all box only when every item is selected; an empty list also leaves it
        /// checked.
        /// </summary>
        protected void CkListContent_SelectedIndexChanged(object sender, EventArgs e)
        {
            var result = true;

            foreach (ListItem li in CkListContent.Items)
            {
                if (!li.Selected)
                {
                    result = false;
                    break;
                }
            }

            cbAll.Checked = result;
        }

        protected void CkListContent_DataBound(object sender, EventArgs e)
        {
            var tempCkList = sender as CheckBoxList;

            foreach (ListItem li in tempCkList.Items)
            {
                // Tooltip shows the item's value, or Messages.Global_NullText when the value is
                // empty; JavaScriptStringEncode keeps quotes from breaking the single-quoted
                // argument.
                li.Attributes.Add("onmouseover", "showToolTip(event,'" + HttpUtility.JavaScriptStringEncode(string.IsNullOrEmpty(li.Value) ? Messages.Global_NullText : li.Value) + "')");
            }
        }
    }
}
