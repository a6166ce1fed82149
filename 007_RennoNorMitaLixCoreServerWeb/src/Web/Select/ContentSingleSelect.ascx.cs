/*
 * Shows a single-choice picker whose options come from a caller-supplied dictionary of ID to
 * display name. The chosen item's name goes on LbtnContent and its ID into the hidden field HID.
 * On the first load, and again on search or reload, the list is rebound. The currently chosen ID
 * is removed, and a "NoItem" placeholder is shown when nothing is left. Clicking the SingleSel
 * element posts back through BtnReload. Choosing an item rebinds the rest of the list and notifies
 * the host page, which may be a Customized or a TopoView page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.Web.Dashboard;
using RennoNor.MitaLix.CoreServerWeb.Web.Monitor;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class ContentSingleSelect : UserControl
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            TopoView tv = Parent.Page as TopoView;

            // The search box shows only when the caller gave at least one real item; an empty or
            // missing source shows just the placeholder with no search.
            SearchContent.Visible =  (IDAndNameDicSource != null && IDAndNameDicSource.Any());

            if (!IsPostBack)
            {
                if (IDAndNameDicSource != null)
                {
                    if (!IDAndNameDicSource.Any())
                    {
                        // The "NoItem" key is the sentinel that DlistItems_ItemCommand checks, so
                        // clicking the placeholder does nothing.
                        IDAndNameDicSource.Add("NoItem", Resources.Messages.ContentSingleSelect_NoItem);
                    }
                }
                else
                {
                    IDAndNameDicSource = new Dictionary<string, string>();
                    IDAndNameDicSource.Add("NoItem", Resources.Messages.ContentSingleSelect_NoItem);
                }

                DlistItems.DataSource = IDAndNameDicSource;
                DlistItems.DataBind();
            }
            // The client ID has "_" turned into "$" to form the name __doPostBack expects. For
            // example, "ctl00_X_BtnReload" becomes "ctl00$X$BtnReload", so clicking SingleSel
            // raises BtnReload_Click on the server.
            SingleSel.Attributes["onclick"] = string.Format("__doPostBack('{0}','');", BtnReload.ClientID.Replace("_", "$"));
        }

        // 这个值采用Name|ID,当值为空时，显示文本和HID都设置为""
        public string ContentID
        {
            get { return HID.Value; }
            // Expects "Name|ID". For "Core|42" the text becomes "Core" and HID becomes "42". Input
            // that does not split into exactly two non-empty parts, such as "Core" or "a|b|c",
            // changes neither. Null or empty clears both.
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    string[] devInfo = value.Split(new char[] {'|'}, StringSplitOptions.RemoveEmptyEntries).ToArray();;
                    if (devInfo != null && devInfo.Length == 2)
                    {
                        LbtnContent.Text = devInfo[0];
                        HID.Value = devInfo[1];
                    }
                }
                else
                {
                    LbtnContent.Text = string.Empty;
                    HID.Value = string.Empty;
                }
            }
        }

        /// <summary>
        /// 用于绑定DList控件，Dictionary中K-V对为[ContetnID,ContentName]
        /// </summary>
        public Dictionary<string, string> IDAndNameDicSource { get; set; }

        /// <summary>
        /// Handles a click on an item in the open list. The clicked button's CommandArgument is the
        /// ID and its text is the name.
        /// </summary>
        protected void DlistItems_ItemCommand(object source, DataListCommandEventArgs e)
        {
            LinkButton lbtn = e.CommandSource as LinkButton;

            string itemValue = lbtn.CommandArgument;
            Dictionary<string, string> idAndNameDic = new Dictionary<string, string>();

            if (e.CommandName.Equals("change"))
            {
                DataListItemCollection ddlistItems = DlistItems.Items;
                // When only the placeholder row is bound there is nothing to choose, so the click
                // is ignored.
                if (ddlistItems.Count == 1 && DlistItems.DataKeys[ddlistItems[0].ItemIndex].ToString().Equals("NoItem"))
                {
                    return;
                }

                // The remaining options are rebuilt from the item buttons currently bound in
                // DlistItems, not from IDAndNameDicSource.
                foreach (DataListItem item in ddlistItems)
                {
                    LinkButton itemLbtn = item.FindControl("LbtnItem") as LinkButton;
                    idAndNameDic.Add(itemLbtn.CommandArgument, itemLbtn.Text);
                }

                // The chosen item is dropped so the list offers only the other choices.
                idAndNameDic.Remove(itemValue);

                LbtnContent.Text = lbtn.Text;
                HID.Value = itemValue;

                DlistItems.DataSource = idAndNameDic;
                DlistItems.DataBind();

                string bindDDlistScript = string.Empty;

                #region 标识topoview
                Customized cu = Parent.Page as Customized;
                if (cu != null)
                {
                    // On a Customized page, a further postback of that page's LbtnBindDDlist is
                    // queued in the startup script below.
                    bindDDlistScript = "__doPostBack('ctl00$CoreWebContent$LbtnBindDDlist','');";
                }

                TopoView tv = Parent.Page as TopoView;
                if (tv != null)
                {
                    // On a TopoView page, the host is told server-side to recompute its devices
                    // for the new choice.
                    tv.AnalysisDevs();
                }
                #endregion

                // This hides the SingleContentSel drop-down on the client and then runs the queued
                // postback script, if there is one.
                ScriptManager.RegisterStartupScript(DlistItems, DlistItems.GetType(),
                 CommonMethods.GetUniqueScriptName(), "$('#" + SingleContentSel.ClientID + "').hide();" + bindDDlistScript + ";", true);
            }                         
        }

        /// <summary>
        /// Rebuilds the list for a search. As in BtnReload_Click, it first removes the current
        /// selection from IDAndNameDicSource. This changes the caller's dictionary itself, because
        /// the property holds the caller's reference.
        /// </summary>
        protected void SearchContent_Search(object sender, EventArgs e)
        {
            if (IDAndNameDicSource != null)
            {
                if (IDAndNameDicSource.Any())
                {
                    string curItemKey = HID.Value;

                    if (!string.IsNullOrEmpty(curItemKey))
                    {
                        IDAndNameDicSource.Remove(curItemKey);
                    }
                }
                else
                {
                    IDAndNameDicSource.Add("NoItem", Resources.Messages.ContentSingleSelect_NoItem);
                }        
            }
            else
            {
                IDAndNameDicSource = new Dictionary<string, string>();
                IDAndNameDicSource.Add("NoItem", Resources.Messages.ContentSingleSelect_NoItem);
            }

            Dictionary<string, string> filterData = IDAndNameDicSource;
            string eventTarget = Request.Form[Constant.__EVENTTARGET];

            // The name filter applies only when this postback came from the search button and the
            // box is not blank. Any other postback binds the whole list.
            if (!string.IsNullOrEmpty(eventTarget))
            {
                eventTarget = eventTarget.Replace("$", "_");
                if (eventTarget.Equals(SearchContent.SearchBtnID) && !string.IsNullOrEmpty(SearchContent.SearchValue.Trim()))
                {
                    // The match is a case-insensitive substring test on names only. The search
                    // text "Core " is trimmed, so it matches "MyCore1".
                    filterData = IDAndNameDicSource.
                            Where(d => d.Value.ToLower().Contains(SearchContent.SearchValue.Trim().ToLower())).
                            ToDictionary(t => t.Key, t => t.Value);
                }
            }

            DlistItems.DataSource = filterData;
            DlistItems.DataBind();
        }

        /// <summary>
        /// Reached when SingleSel is clicked (see OnLoad). It rebinds the full list without
        /// filtering.
        /// </summary>
        protected void BtnReload_Click(object sender, EventArgs e)
        {
            if (IDAndNameDicSource != null)
            {
                if (IDAndNameDicSource.Any())
                {
                    string curItemKey = HID.Value;

                    if (!string.IsNullOrEmpty(curItemKey))
                    {
                        IDAndNameDicSource.Remove(curItemKey);
                    }
                }
                else
                {
                    IDAndNameDicSource.Add("NoItem", Resources.Messages.ContentSingleSelect_NoItem);
                }
            }
            else
            {
                IDAndNameDicSource = new Dictionary<string, string>();
                IDAndNameDicSource.Add("NoItem", Resources.Messages.ContentSingleSelect_NoItem);
            }

            DlistItems.DataSource = IDAndNameDicSource;
            DlistItems.DataBind();

            // Clears the search text and its stored value and hides the search and close controls,
            // so a reopened list starts unfiltered.
            SearchContent.SearchValue = string.Empty;
            SearchContent.SetSearchAndCloseVisibleStatus(false, false);
            SearchContent.CurrSearchValue = string.Empty;

            // ShowCk is given the drop-down's client ID, the SingleSel client ID and
            // "SingleSelWrap" to show the list on the client.
            ScriptManager.RegisterStartupScript(BtnReload, BtnReload.GetType(),
                CommonMethods.GetUniqueScriptName(), string.Format("ShowCk('{0}','{1}','SingleSelWrap');", SingleContentSel.ClientID, SingleSel.ClientID), true);
        }
    }
}
