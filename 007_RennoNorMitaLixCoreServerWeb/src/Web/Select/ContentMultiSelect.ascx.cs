/*
 * Runs a two-list picker: a checkbox list of available items and a data list of chosen items, with
 * the chosen set kept as a key-to-name dictionary in ViewState under "content". Each bind of the
 * checkbox list shows IDAndNameDicSource minus the chosen pairs, so an item sits in only one of
 * the two lists. Adding merges the checked items into the chosen set and deleting removes one key.
 * Both then rebind the two lists and rewrite ViewState. Search filters the available list, and
 * BtnReload restores the unfiltered list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using System.Data;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
public partial class ContentMultiSelect : System.Web.UI.UserControl
{
    protected override void OnLoad(EventArgs e)
    {
        // cbAll follows ShowAll here, but the empty-source branches below hide it again.
        this.cbAll.Visible = ShowAll;
        this.cbAll.Checked = false;

        base.OnLoad(e);

        // IDAndNameDicSource is a plain auto-property with no ViewState backing, so it holds only
        // what was assigned during the current request.
        if (IDAndNameDicSource != null)
        {
            if (this.ViewState["content"] != null)
            {
                // Except of the Intersect drops pairs whose key and name both match a chosen pair.
                // For example, source {A:"x", B:"y"} with chosen {B:"y"} leaves {A:"x"}, while a
                // chosen B:"z" would leave B in place.
                this.IDAndNameDicSource = IDAndNameDicSource.Except(IDAndNameDicSource.Intersect(this.ViewState["content"] as Dictionary<string, string>)).
                    ToDictionary(k => k.Key, v => v.Value);
            }

            if (IDAndNameDicSource.Any() == false)
            {
                this.cbAll.Visible = false;

                // The placeholder is added to the dictionary itself, so later reads of
                // IDAndNameDicSource in this request see the "NoItem" entry.
                IDAndNameDicSource.Add("NoItem", Resources.Messages.ContentSingleSelect_NoItem);
                this.CkListContent.Enabled = false;
                this.SearchContent.Visible = false;
                this.LbtnAddContent.Visible = false;
            }
            else
            {
                this.SearchContent.Visible = true;
                this.LbtnAddContent.Visible = true;
                this.CkListContent.Enabled = true;
            }
            // Binding only on the first request leaves postbacks to the handlers, which rebind
            // with the chosen set excluded.
            if (IsPostBack == false)
            {
                this.CkListContent.DataSource = IDAndNameDicSource;
                this.CkListContent.DataTextField = "Value";
                this.CkListContent.DataValueField = "Key";
                this.CkListContent.DataBind();
            }
        }
        else
        {
            this.cbAll.Visible = false;
            this.CkListContent.Items.Add(new ListItem("NoItem"));
            this.CkListContent.Enabled = false;
            this.SearchContent.Visible = false;
            this.LbtnAddContent.Visible = false;
        }

        // Clicking the chosen-items area posts back through BtnReload, which lands in
        // BtnReload_Click.
        SelItems.Attributes["onclick"] = string.Format(" DoPostBack('{0}');", BtnReload.ClientID);
    }
    public List<string> ContentIDList
    {
        get
        {
            // Returns null rather than an empty list when nothing has been stored, so callers must
            // check for null.
            if (this.ViewState["content"] != null)
            {
                return (this.ViewState["content"] as Dictionary<string, string>).Keys.ToList();
            }
            else
            {
                return null;
            }
        }
    }
    public CheckBoxList GetContentCkList
    {
        get
        {
            return CkListContent as CheckBoxList;
        }
    }
    public Dictionary<string, string> IDAndNameDicSource { get; set; }
    /// <summary>
    /// Write-only: assigning it both displays the chosen pairs and makes them the state that
    /// ContentIDList and the handlers read.
    /// </summary>
    public Dictionary<string, string> SelectedDataSource
    {
        set
        {
            DListContent.DataSource = value;
            DListContent.DataBind();
            this.ViewState["content"] = value;
        }
    }
    public bool ShowAll { get; set; }
    public bool IsMaxItemsPermitted { get; set; }

    public void BindItem()
    {
        if (IDAndNameDicSource != null)
        {
            this.CkListContent.DataSource = IDAndNameDicSource;
            this.CkListContent.DataTextField = "Value";
            this.CkListContent.DataValueField = "Key";
            this.CkListContent.DataBind();
        }
        else
        {
            this.CkListContent.Items.Add(new ListItem("NoItem"));
        }
    }

    public void SetViewState(Dictionary<string, string> existsDic)
    {
        // Unlike SelectedDataSource, this stores the chosen set without rebinding DListContent.
        this.ViewState["content"] = existsDic;
    }

    protected void DListContent_ItemCommand(object source, DataListCommandEventArgs e)
    {
        string EventArgument = e.CommandArgument.ToString();
        // CommandArgument carries the item's key, and removing it from the chosen set makes the
        // item reappear in the rebound checkbox list.
        if (e.CommandName.Equals("del"))
        {
            Dictionary<string, string> content = this.ViewState["content"] as Dictionary<string, string>;
            content.Remove(EventArgument);

            this.CkListContent.DataSource = IDAndNameDicSource.Except(IDAndNameDicSource.Intersect(content)). 
                ToDictionary(k => k.Key, v => v.Value);
            this.CkListContent.DataTextField = "Value";
            this.CkListContent.DataValueField = "Key";
            this.CkListContent.DataBind();

            this.ViewState["content"] = content;

            DListContent.DataSource = content;
            DListContent.DataBind();

            // validateSensor(true) runs on the host page only when the last chosen item has been
            // deleted.
            if (content.Count == 0)
            {
                ScriptManager.RegisterStartupScript(this.Parent.Page, this.Parent.Page.GetType(), CommonMethods.GetUniqueScriptName(), "validateSensor(true);", true);
            }
        }
    }
    protected void DListContent_ItemBound(object source, DataListItemEventArgs e)
    {
        Label Name = e.Item.FindControl("LabName") as Label;
        // DListContent is bound to dictionaries, so each DataItem is a KeyValuePair whose Value is
        // the display name.
        KeyValuePair<string, string> itemData = (KeyValuePair<string, string>)e.Item.DataItem;

        Name.Text = CommonMethods.ShowNullText(itemData.Value, null, null, true);
    }

    protected void LbtnAddContent_Click(object sender, EventArgs e)
    {
        Dictionary<string, string> source = new Dictionary<string, string>();

        foreach (ListItem item in this.CkListContent.Items)
        {
            if (item.Selected)
            {
                source.Add(item.Value, item.Text);
            }
        }

        if (this.ViewState["content"] != null)
        {
            // Newly checked pairs come first in the Union, so for a repeated key GroupBy/First
            // keeps the newly checked name. The merged result is then ordered by key.
            source = (source.Union(this.ViewState["content"] as Dictionary<string, string>))
                .GroupBy(k => k.Key).Select(g => g.First())
                .OrderBy(k => k.Key).ToDictionary(k => k.Key, v => v.Value);
        }

        // The limit counts the merged set. For example, 18 chosen plus 3 checked gives 21, which
        // is refused with a warning before ViewState or either list changes.
        if (source.Count > 20 && !IsMaxItemsPermitted)
        {
            ScriptManager.RegisterStartupScript(this.LbtnAddContent, this.LbtnAddContent.GetType(), CommonMethods.GetUniqueScriptName(),
                string.Format("ShowMsg('{0}','','warn');", Resources.Messages.MaxSelItems), true);
            return;
        }

        this.CkListContent.DataSource = IDAndNameDicSource.Except(IDAndNameDicSource.Intersect(source)).
                ToDictionary(k => k.Key, v => v.Value);
        this.CkListContent.DataTextField = "Value";
        this.CkListContent.DataValueField = "Key";
        this.CkListContent.DataBind();

        DListContent.DataSource = source;
        DListContent.DataBind();

        this.ViewState["content"] = source;

        ScriptManager.RegisterStartupScript(this.LbtnAddContent, this.LbtnAddContent.GetType(), CommonMethods.GetUniqueScriptName(), "$('#ContentSel').hide();", true);

        // Tells the host page through validateSensor(false) that a selection now exists.
        ScriptManager.RegisterStartupScript(this.Parent.Page, this.Parent.Page.GetType(), CommonMethods.GetUniqueScriptName(), "validateSensor(false);", true);
    }

    protected void SearchContent_Search(object sender, EventArgs e)
    {
        if (this.ViewState["content"] != null)
        {
            // IDAndNameDicSource is reassigned to the available-only pairs, so the filter below
            // never offers chosen items.
            IDAndNameDicSource = IDAndNameDicSource.Except(IDAndNameDicSource.Intersect(this.ViewState["content"] as Dictionary<string, string>)).
                    ToDictionary(k => k.Key, v => v.Value);
        }

        string id = (sender as LinkButton).ClientID;

        Dictionary<string, string> finalDicSource = IDAndNameDicSource;

        // Only the search button filters, and any other LinkButton routed here keeps the full
        // available list. Matching is a case-insensitive substring test on the name, so "ab"
        // matches "Lab 1".
        if (id.Equals(SearchContent.SearchBtnID))
        {
            finalDicSource = (from d in IDAndNameDicSource where d.Value.ToUpper().Contains(SearchContent.SearchValue.ToUpper()) select d)
               .ToDictionary(k => k.Key, v => v.Value);
        }

        this.LbtnAddContent.Visible = finalDicSource.Any();

        if (finalDicSource.Any() == false)
        {
            // Without a search, finalDicSource is the same dictionary as IDAndNameDicSource, so
            // the placeholder lands in that dictionary too.
            finalDicSource.Add("NoItem", Resources.Messages.ContentSingleSelect_NoItem);
            this.CkListContent.Enabled = false;
            this.cbAll.Visible = false;
        }
        else
        {
            this.CkListContent.Enabled = true;
            this.cbAll.Visible = true;
        }

        this.CkListContent.DataSource = finalDicSource;
        // Text and value field names are not set here, so this bind uses whatever field names
        // CkListContent already carries from earlier binds.
        this.CkListContent.DataBind();

        ScriptManager.RegisterStartupScript(BtnReload, BtnReload.GetType(), CommonMethods.GetUniqueScriptName(),
                string.Format("registerItemChecked();ShowCk1('ContentSel','{0}','multSel','','','noArrow');", SelItems.ClientID), true);
    }

    protected void BtnReload_Click(object sender, EventArgs e)
    {
        if (IDAndNameDicSource != null)
        {
            if (this.ViewState["content"] != null)
            {
                this.CkListContent.DataSource = IDAndNameDicSource.Except(IDAndNameDicSource.Intersect(this.ViewState["content"] as Dictionary<string, string>)).
                    ToDictionary(k => k.Key, v => v.Value);
            }
            else
            {
                this.CkListContent.DataSource = IDAndNameDicSource;
            }
            this.CkListContent.DataTextField = "Value";
            this.CkListContent.DataValueField = "Key";
            this.CkListContent.DataBind();
        }

        // Clearing the search text and hiding its search and close buttons resets the filter state
        // that SearchContent_Search applied.
        this.SearchContent.SearchValue = string.Empty;
        this.SearchContent.SetSearchAndCloseVisibleStatus(false, false);

        ScriptManager.RegisterStartupScript(BtnReload, BtnReload.GetType(), CommonMethods.GetUniqueScriptName(),
            string.Format("registerItemChecked();ShowCk1('ContentSel','{0}','multSel','','','noArrow');", SelItems.ClientID), true);
    }

}
}
