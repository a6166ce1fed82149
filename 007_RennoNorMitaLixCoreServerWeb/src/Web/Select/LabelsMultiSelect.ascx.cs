/*
 * A two-pane picker for labels. The left pane is a checkbox list of candidates taken from
 * IDAndObjDicSource (id to text). The right pane is a DataList of chosen items, whose dictionary
 * lives in ViewState["content"] so it survives postbacks. IDAndObjDicSource is a plain property,
 * so the host must set it on each request before OnLoad; it is null otherwise. Every rebind
 * subtracts the chosen pairs from the candidates. The add, delete, search and reload handlers each
 * rebind one or both panes and register client scripts that toggle the popup and page validation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Resources;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.Monitor;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class LabelsMultiSelect : System.Web.UI.UserControl
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            
            cbAllLabel.Visible = this.ShowAll;
            cbAllLabel.Checked = false;
            if(IDAndObjDicSource != null)
            {
                if (this.ViewState["content"] != null)
                {
                    // Except and Intersect compare whole key/value pairs, so a chosen id stays a
                    // candidate if its text differs. For example, source {a:X, b:Y} with content
                    // {a:X} leaves {b:Y}.
                    this.IDAndObjDicSource = IDAndObjDicSource.Except(IDAndObjDicSource.Intersect(this.ViewState["content"] as Dictionary<string, string>))
                        .ToDictionary(k => k.Key, k => k.Value);//如过虚拟列表中已经包含了内容列表项目，则不显示
                }
                // When no candidates remain, a "NoItem" placeholder is added and the add, search
                // and select-all controls are hidden. If the dictionary was not replaced above,
                // this Add changes the host's own dictionary object.
                if (IDAndObjDicSource.Count() == 0)
                {
                    IDAndObjDicSource.Add("NoItem", Resources.Messages.ContentSingleSelect_NoItem);
                    CkListLabel.Enabled = false;
                    SearchContent1.Visible = false;
                    LbtnAddLabel.Visible = false;
                    cbAllLabel.Visible = false;
                }
                else
                {
                    SearchContent1.Visible = true;
                    LbtnAddLabel.Visible = true;
                    CkListLabel.Enabled = true;
                }
                // The list is bound only on the first request. On postbacks it keeps its restored
                // items unless a handler rebinds it.
                if (!IsPostBack)
                {
                    CkListLabel.DataSource = this.IDAndObjDicSource;
                    CkListLabel.DataTextField = "Value";
                    CkListLabel.DataValueField = "Key";
                    CkListLabel.DataBind();
                }
            }
            else
            {
                // Without a source, the list shows a single disabled "NoItem" entry.
                CkListLabel.Items.Add(new ListItem("NoItem"));
                cbAllLabel.Visible = false;
                CkListLabel.Enabled = false;
                SearchContent1.Visible = false;
                LbtnAddLabel.Visible = false;
            }
            // Clicking the selected-items element posts back through the reload button, so
            // BtnReload_Click runs.
            LabelSelItems.Attributes["onclick"] = string.Format(" DoPostBack('{0}');", BtnReloadLabels.ClientID);
        }
        /// <summary>
        /// 获取所选内容ID列表
        /// </summary>
        public List<string> ContentIDList
        {
            get
            {
                if (this.ViewState["content"] != null)
                {
                    // Returns null, not an empty list, when nothing has been stored yet.
                    return (this.ViewState["content"] as Dictionary<string, string>).Keys.ToList();
                }
                return null;
            }
        }
        /// <summary>
        /// 获取内容CheckBoxList列表对象
        /// </summary>
        public CheckBoxList GetContentCkList { get { return CkListLabel; } }
        /// <summary>
        /// 获取和设置CheckBox的数据源
        /// </summary>
        public Dictionary<string, string> IDAndObjDicSource { get; set; }
        /// <summary>
        /// 设置被选中的内容列表数据源
        /// </summary>
        public Dictionary<string, string> SelectedDataSource
        {
            set
            {
                DListLabel.DataSource = value;
                DListLabel.DataBind();
                // Binds the right pane and keeps the same dictionary as the selected set.
                this.ViewState["content"] = value;
            }
        }
        /// <summary>
        /// 在绑定的时候，是否在checkboxList中增加"全部"选项，用来选择所有的checkboxlist中的item项
        /// </summary>
        public bool ShowAll { get; set; }
        public bool IsMaxItemsPermitted { get; set; }
      
        /// <summary>
        /// 绑定列表项
        /// </summary>
        public void BindItem()
        {
            if (IDAndObjDicSource != null)
            {
                CkListLabel.DataSource = IDAndObjDicSource;
                CkListLabel.DataTextField = "Value";
                CkListLabel.DataValueField = "Key";
                CkListLabel.DataBind();
            }
            else CkListLabel.Items.Add(new ListItem("NoItem"));
        }
        
        /// <summary>
        /// 绑定已有权限
        /// </summary>
        public void SetViewState(Dictionary<string, string> existsDic)
        {
             // Stores the selected set without binding the right pane, unlike SelectedDataSource.
             this.ViewState["content"] = existsDic;
        }

        protected void DListLabel_ItemCommand(object source, DataListCommandEventArgs e)
        {
            // The command argument carries the id of the row to delete.
            string editItemID = e.CommandArgument.ToString();//当操作为删除操作时，item的id就为当前行的CommandArgument
            if (e.CommandName.Equals("del"))
            {
                var tmpDic = this.ViewState["content"] as Dictionary<string, string>;
                // Removing an absent key does nothing. The removed pair becomes a candidate again
                // in the rebind below.
                tmpDic.Remove(editItemID);
                //重新绑定checkboxlist列表，加载删除的项
                CkListLabel.DataSource = IDAndObjDicSource.Except(IDAndObjDicSource.Intersect(tmpDic))
                        .ToDictionary(k => k.Key, k => k.Value);
                CkListLabel.DataTextField = "Value";
                CkListLabel.DataValueField = "Key";
                CkListLabel.DataBind();
                this.ViewState["content"] = tmpDic;
             
                DListLabel.DataSource = tmpDic;
                DListLabel.DataBind();
                // After the last item is removed, the page-level validateLabel(true) script runs.
                if (tmpDic.Count == 0)
                {
                    ScriptManager.RegisterStartupScript(this.Parent.Page, this.Parent.Page.GetType(),
                        CommonMethods.GetUniqueScriptName(), "validateLabel(true);", true);
                }
            }
        }
        /// <summary>
        /// 绑定所选列表项
        /// </summary>
        /// 
        protected void DListContent_ItemBound(object source, DataListItemEventArgs e)
        {
            if (e.Item != null && e.Item.DataItem != null)
            {
                Label LabName = e.Item.FindControl("LabName") as Label;//得到当前item
                // DataItem is a KeyValuePair because DListLabel is bound to a dictionary.
                var cont = (KeyValuePair<string, string>)e.Item.DataItem;
                LabName.Text = cont.Value;
                LabName.ToolTip = cont.Value;
            }            
        }

        /// <summary>
        /// 设置label项
        /// </summary>
        protected void LbtnAddContent_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> selItems = new Dictionary<string, string>();
            foreach (ListItem item in CkListLabel.Items)
            {
                if (item.Selected)
                {
                    // Keys come from checkbox values, so two checked items with the same value
                    // would make Add throw.
                    selItems.Add(item.Value, item.Text);
                }
            }
            if (this.ViewState["content"] != null)
            {
                // Union removes only pairs equal in both key and value; a key on both sides with
                // different text keeps the newly checked text. For example, new
                // {b:Y} plus stored {a:X} gives {a:X, b:Y}, ordered by key.
                selItems = selItems.Union(this.ViewState["content"] as Dictionary<string, string>).GroupBy(k => k.Key).Select(g => g.First()).OrderBy(k => k.Key).ToDictionary(k => k.Key, k => k.Value);
            }
            //选择项后,重新绑定checkboxlist列表和右边的列表
            CkListLabel.DataSource = IDAndObjDicSource.Except(IDAndObjDicSource.Intersect(selItems))
                       .ToDictionary(k => k.Key, k => k.Value);
            CkListLabel.DataTextField = "Value";
            CkListLabel.DataValueField = "Key";
            CkListLabel.DataBind();
            DListLabel.DataSource = selItems;
            DListLabel.DataBind();
            // The merged, key-ordered dictionary replaces the stored selection.
            this.ViewState["content"] = selItems;
            // Hides the LabelContentSel popup on the client and calls validateLabel(false) on the
            // page.
            ScriptManager.RegisterStartupScript(LbtnAddLabel, LbtnAddLabel.GetType(),
                                 CommonMethods.GetUniqueScriptName(), "$('#LabelContentSel').hide();", true);
            ScriptManager.RegisterStartupScript(this.Parent.Page, this.Parent.Page.GetType(),
                    CommonMethods.GetUniqueScriptName(), "validateLabel(false);", true);
        }

        protected void SearchContent_Search(object sender, EventArgs e)
        {
            if (this.ViewState["content"] != null)
            {
                //刷新后，把已经选中的作为数据来源的内容去掉，重新绑定CheckBoxList
                this.IDAndObjDicSource = IDAndObjDicSource.Except(IDAndObjDicSource.Intersect(this.ViewState["content"] as Dictionary<string, string>))
                    .ToDictionary(k => k.Key, k => k.Value);
            }
            // The sender must be a LinkButton. Its ClientID tells the search button apart from any
            // other button, which shows the full candidate list.
            var sourceID = (sender as LinkButton).ClientID;//点击事件所在的linkbutton
            var dataSRC = IDAndObjDicSource;
            //点击查找按钮
            if (sourceID.Equals(SearchContent1.SearchBtnID))
            {
                // Both sides are upper-cased, so matching ignores case. For example, search "ab"
                // matches "Lab1".
                dataSRC = IDAndObjDicSource.Where(d => d.Value.ToUpper().Contains(SearchContent1.SearchValue.ToUpper())).ToDictionary(k => k.Key, k => k.Value);
            }
            LbtnAddLabel.Visible = dataSRC.Count() > 0;
            // Without a search, dataSRC is the IDAndObjDicSource object itself, so the placeholder
            // is added there too.
            if (dataSRC.Count() == 0)
            {
                dataSRC.Add("NoItem", Resources.Messages.ContentSingleSelect_NoItem);
                CkListLabel.Enabled = false;
                cbAllLabel.Visible = false;
            }
            else
            {
                CkListLabel.Enabled = true;
                cbAllLabel.Visible = true;
            }
            CkListLabel.DataSource = dataSRC;
            CkListLabel.DataBind();
            // Re-registers item-check handlers and reopens the popup anchored to LabelSelItems.
            ScriptManager.RegisterStartupScript(BtnReloadLabels, BtnReloadLabels.GetType(),
                                  CommonMethods.GetUniqueScriptName(), string.Format("registerLabelItemChecked();ShowCk1('LabelContentSel','{0}','multSel','','','noArrow');", LabelSelItems.ClientID), true);
        }

        protected void BtnReload_Click(object sender, EventArgs e)
        {
            //刷新操作，重新绑定CheckBoxList的数据源
            if (IDAndObjDicSource != null)
            {
                if (this.ViewState["content"] != null)
                {
                    // Same filtering as in OnLoad, so items already chosen are not offered again.
                    CkListLabel.DataSource = IDAndObjDicSource.Except(IDAndObjDicSource.Intersect(this.ViewState["content"] as Dictionary<string, string>))
                        .ToDictionary(k => k.Key, k => k.Value);
                }
                else
                {
                    CkListLabel.DataSource = IDAndObjDicSource;
                }
                CkListLabel.DataTextField = "Value";
                CkListLabel.DataValueField = "Key";
                CkListLabel.DataBind(); 
            }
            // Clears the search text so the next open starts unfiltered, then resets the search
            // control's buttons.
            SearchContent1.SearchValue = string.Empty;
            SearchContent1.SetSearchAndCloseVisibleStatus(false, false);
            // Reopens the popup with the 'multSellabel' argument rather than the 'multSel' used
            // after a search.
            ScriptManager.RegisterStartupScript(BtnReloadLabels, BtnReloadLabels.GetType(),
                                 CommonMethods.GetUniqueScriptName(), string.Format("registerLabelItemChecked();ShowCk1('LabelContentSel','{0}','multSellabel','','','noArrow');", LabelSelItems.ClientID), true);
          
        }
    }
}
