/*
 * User control that shows a drop-down with either a multi-select checkbox list or a single-select
 * radio list. A caller sets the properties and then calls InitView. InitView copies Text and
 * AutoPostBack to the inner controls and calls BindControl, which binds DataSource to whichever
 * list is visible, marks the preset SelectedItem values and builds the summary text. Changes in
 * either list are forwarded through the CheckedChanged event. After a postback, GetSelectedData
 * and GetSelectItem read back the checked items.
 */
#region reference
using System;
using System.Web.UI;
using System.Collections.Generic;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web;
using RennoNor.MitaLix.CoreServerWeb.Common;
#endregion


namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class CustomDropDownListCheckBox : System.Web.UI.UserControl
    {

        public object DataSource { get; set; }

        public string DataTextField { get; set; }

        public string DataValueField { get; set; }

        public bool AutoPostBack
        {
            // Only this property is kept in ViewState and survives postbacks, with false as the
            // default when unset. The auto-properties reset on each request and must be set again
            // before InitView.
            get { return ViewState["AutoPostBack"] != null ? Convert.ToBoolean(ViewState["AutoPostBack"]) : false; }
            set { ViewState["AutoPostBack"] = value; }
        }

        public string Text { get; set; }

        public bool IsShowEventImage { get; set; }

        //store list  selected
        public List<string> SelectedItem { get; set; }

        public bool IsShowAllCheckItem { get; set; }

        public bool IsAddScript { get; set; }

        public object Tag { get; set; }

        public bool IsSingleSelection { get; set; }

        public delegate void ClickDropDownListCheckBoxHandler(object sender, EventArgs e);

        public event ClickDropDownListCheckBoxHandler CheckedChanged;
        
        #region internal action

        protected void  Page_Load (object sender, EventArgs e)
        {
            // The script key is the control's ClientID, so each instance on a page registers its
            // own call with its own list and drop-down div IDs.
            ScriptManager.RegisterStartupScript(this, this.GetType(), this.ClientID, string.Format("ShowDropDownList('{0}','{1}');", listDiv.ClientID, ddlDiv.ClientID), true);
        }

        #endregion

        #region ControlEvent

        /// <summary>
        /// Text is applied first, but in multi-select mode BindControl then overwrites
        /// DropDownImg1.Text, so Text only stays visible in single-select mode.
        /// </summary>
        public void InitView()
        {
            DropDownImg1.Text = Text;
            CkBox.AutoPostBack = AutoPostBack;
            rblChartType.AutoPostBack = AutoPostBack;
            BindControl();
        }

        #endregion

        #region inner control event

        protected void CkBox_CheckedChanged(object sender, EventArgs e)
        {
            OnCheckedChanged(sender, e);
        }

        protected void rblChartType_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnCheckedChanged(sender, e);
        }

        /// <summary>
        /// The null check lets the inner lists change without error when no handler is subscribed.
        /// </summary>
        private void OnCheckedChanged(object sender, EventArgs e)
        {
            if (CheckedChanged != null)
            {
                CheckedChanged(sender, e);
            }
        }

        protected void CkBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnCheckedChanged(sender, e);
        }

        #endregion
        
        #region public method
        /// <summary>
        /// Returns the texts of the checked items, while GetSelectItem also returns their values.
        /// </summary>
        public List<string> GetSelectedData()
        {
            List<string> list = new List<string>();
            foreach (ListItem item in CkBox.Items)
            {
                if (item.Selected)
                {
                    list.Add(item.Text);
                }
            }
            return list;
        }

        /// <summary>
        /// set datasource
        /// </summary>
        public void BindControl()
        {
            List<string> lsText = new List<string>();
            all1.Visible = IsShowAllCheckItem;
            // The "all" box is reset here and is recomputed only when SelectedItem is given.
            all1.Checked = false;
            CkBox.Visible = !IsSingleSelection;
            rblChartType.Visible = IsSingleSelection;
            if(!IsSingleSelection)
            {
                CkBox.DataSource = DataSource;
                CkBox.DataTextField = DataTextField ?? "Name";
                // With an empty value field, each item's value equals its text, so SelectedItem
                // entries then match item texts.
                CkBox.DataValueField = DataValueField ?? "";
                CkBox.DataBind();
                if (SelectedItem != null)
                {
                    // SelectedItem holds item values. Only the first matching item is checked for
                    // each value, and a repeated value adds its text to the summary twice.
                    foreach (string seletItem in SelectedItem)
                    {
                        foreach (ListItem item in CkBox.Items)
                        {
                            if (item.Value == seletItem)
                            {
                                item.Selected = true;
                                lsText.Add(item.Text);
                                break;
                            }
                        }
                    }
                    // An empty list leaves isSelectedAll true, so "All" is checked and shown.
                    bool isSelectedAll = true;
                    foreach (ListItem it in CkBox.Items)
                    {
                        if (!it.Selected)
                        {
                            isSelectedAll = false;
                            break;
                        }

                    }
                    all1.Checked = isSelectedAll;
                    if (isSelectedAll)
                    {
                        lsText.Insert(0, "All");
                    }
                    string strText = string.Join(",", lsText.ToArray());
                    // Example: the texts "Port1,Port2,Port3" have 17 characters, so the button
                    // shows "Port1,Port2..." and the tooltip holds the full string. A string of 11
                    // characters or fewer is shown whole with an empty tooltip.
                    DropDownImg1.Text = strText.Length > 11 ? strText.Substring(0, 11) + "..." : strText;
                    DropDownImg1.ToolTip = strText.Length > 11 ? strText : "";
                    // Clears the red border that SetRedBorder may have set.
                    DropDownImg1.GroupButtonDiv.Style["border"] = "";
                }
                else 
                {
                    DropDownImg1.Text = "Choose Port";
                }
                if (IsAddScript)
                {
                    // string.Format writes a null Tag as an empty string.
                    CkBox.Attributes.Add("onclick", string.Format("stopPP(arguments[0]);selectChange('{0}','{1}');", Tag, ddlControl.ClientID));
                }
            }
            // The radio list uses the fixed "Name" field and no value field, so its values are its
            // texts. Only the first SelectedItem entry is applied.
            if (rblChartType.Visible)
            {
                rblChartType.DataSource = DataSource;
                rblChartType.DataTextField = "Name";
                rblChartType.DataBind();
                if (SelectedItem != null)
                {
                    rblChartType.SelectedValue = SelectedItem[0];
                }
            }
        }

        public Dictionary<string, int> GetSelectItem()
        {
            Dictionary<string, int> dictionary = new Dictionary<string, int>();
            foreach (ListItem item in CkBox.Items)
            {
                if (item.Selected)
                {
                    // A repeated item text makes Dictionary.Add throw, and a value that is not an
                    // integer makes Convert.ToInt32 throw.
                    dictionary.Add(item.Text, Convert.ToInt32(item.Value));
                }
            }
            return dictionary;
        }

        public void SetRedBorder() 
        {
            // The border stays until BindControl runs again with a non-null SelectedItem.
            DropDownImg1.GroupButtonDiv.Style["border"] = "1px solid red";
        }


        #endregion


    }
}
