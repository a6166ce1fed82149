namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    /// <summary>
    /// Single search box of the lists: an optional field list, a text box, a search button and a
    /// clear button. The value and field of the last search are kept in view state and read by
    /// CommonMethods' search helpers; both buttons raise Search.
    /// </summary>
    public partial class SearchControl : UserControl
    {
        public event EventHandler Search;

        /// <summary>
        /// Text in the box (trimmed).
        /// </summary>
        public string SearchValue
        {
            get { return TxtSearch.Text.Trim(); }
            set { TxtSearch.Text = value; }
        }

        /// <summary>
        /// Value the list is filtered by: the typed text when this request is the search
        /// button's postback, nothing when it is the clear button's, else the last search's value.
        /// Pages read it while loading, before the buttons' click events.
        /// </summary>
        public string CurrSearchValue
        {
            get
            {
                string target = PostedTarget;
                if (target == SearchBtnID)
                {
                    return SearchValue;
                }
                return target == ClearBtnID ? string.Empty : ((ViewState["CurrSearchValue"] as string) ?? string.Empty);
            }
            set { ViewState["CurrSearchValue"] = value; }
        }

        /// <summary>
        /// Field key of the search (empty means every field), read like CurrSearchValue.
        /// </summary>
        public string CurrSearchField
        {
            get { return PostedTarget == SearchBtnID ? DDListField.SelectedValue : ((ViewState["CurrSearchField"] as string) ?? string.Empty); }
        }

        /// <summary>
        /// Client ID of the control that posted the request back.
        /// </summary>
        private string PostedTarget
        {
            get
            {
                HttpContext context = HttpContext.Current;
                string target = context == null ? null : context.Request.Form["__EVENTTARGET"];
                return string.IsNullOrEmpty(target) ? string.Empty : target.Replace("$", "_");
            }
        }

        public string SearchBtnID
        {
            get { return LbtnSearch.ClientID; }
        }

        public string ClearBtnID
        {
            get { return LbtnClear.ClientID; }
        }

        public string SearchDivId
        {
            get { return SearchDiv.ClientID; }
        }

        /// <summary>
        /// Shows the advanced search link.
        /// </summary>
        public bool HasAdvSearch
        {
            get { return LbtnAdv.Visible; }
            set { LbtnAdv.Visible = value; }
        }

        /// <summary>
        /// Client script run by the advanced search link.
        /// </summary>
        public string AdvSearchEvent
        {
            get { return LbtnAdv.OnClientClick; }
            set { LbtnAdv.OnClientClick = value + "return false;"; }
        }

        /// <summary>
        /// Shows the second advanced search link (opened by page script).
        /// </summary>
        public bool ShowAdv2Search
        {
            get { return LbtnAdv2.Visible; }
            set { LbtnAdv2.Visible = value; }
        }

        /// <summary>
        /// Fills the field list (key = field name, value = caption) and selects the default field.
        /// With hasAll an "all fields" entry (empty key) heads the list.
        /// </summary>
        public void InitializeSingleSearch(Dictionary<string, string> fields, string defaultField, bool hasAll = false)
        {
            DDListField.Items.Clear();
            if (hasAll)
            {
                DDListField.Items.Add(new ListItem(Resources.Messages.Global_Search_SearchKeyword, string.Empty));
            }
            foreach (var field in fields)
            {
                DDListField.Items.Add(new ListItem(field.Value, field.Key));
            }
            DDListField.Visible = fields.Count > 1 || hasAll;
            ListItem item = DDListField.Items.FindByValue(defaultField ?? string.Empty);
            if (item != null)
            {
                DDListField.ClearSelection();
                item.Selected = true;
            }
            ViewState["CurrSearchField"] = hasAll ? string.Empty : DDListField.SelectedValue;
        }

        /// <summary>
        /// Shows or hides the clear mark of a filtered list and the close link of the advanced search.
        /// </summary>
        public void SetSearchAndCloseVisibleStatus(bool searchVisible, bool closeVisible)
        {
            LbtnClear.Visible = searchVisible;
            LbtnClose.Visible = closeVisible;
        }

        protected void LbtnSearch_Click(object sender, EventArgs e)
        {
            ViewState["CurrSearchField"] = DDListField.SelectedValue;
            CurrSearchValue = SearchValue;
            SetSearchAndCloseVisibleStatus(!string.IsNullOrEmpty(CurrSearchValue), false);
            OnSearch(sender, e);
        }

        protected void LbtnClear_Click(object sender, EventArgs e)
        {
            SearchValue = string.Empty;
            CurrSearchValue = string.Empty;
            SetSearchAndCloseVisibleStatus(false, false);
            OnSearch(sender, e);
        }

        /// <summary>
        /// Raises Search with the clicked button as sender: the hosts' handlers tell the buttons
        /// apart by its ClientID.
        /// </summary>
        protected virtual void OnSearch(object sender, EventArgs e)
        {
            if (Search != null)
            {
                Search(sender, e);
            }
        }
    }
}
