/*
 * A user control that, on load, binds an ID-to-name dictionary to the DListLabel data list after
 * dropping entries already held in view state under "content", and shows a single "NoItem"
 * placeholder when nothing remains. ClearSearch resets the embedded search control.
 */
namespace RennoNor.MitaLix.CoreServerWeb.Web.Select {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    public partial class MultiSelectControl : UserControl {
        #region 屬性

        /// <summary>
        /// Must be set before OnLoad runs; if it is null, the list is not bound at all.
        /// </summary>
        public Dictionary<string, string> IDAndNameDicSource { get; set; }

        #endregion

        #region 事件

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            if (this.IDAndNameDicSource != null) {
                if (this.ViewState["content"] != null) {
                    var itemsCollection = this.ViewState["content"] as Dictionary<string, string>;
                    // Only pairs matching both key and value are removed. For example, source
                    // {A:x, B:y} with view state {A:x} leaves {B:y}, but view state {A:z} leaves
                    // both.
                    this.IDAndNameDicSource = this.IDAndNameDicSource.Except(this.IDAndNameDicSource.Intersect(itemsCollection)).ToDictionary(k => k.Key, k => k.Value);
                }
                // Keeps the list from rendering empty.
                if (!this.IDAndNameDicSource.Any()) {
                    this.IDAndNameDicSource.Add("NoItem", Resources.Messages.ContentSingleSelect_NoItem);
                }
                this.DListLabel.DataSource = this.IDAndNameDicSource;
                this.DListLabel.DataBind();
            }
        }

        protected void DListContent_ItemCommand(object source, DataListCommandEventArgs e) {
            var cmdArg = e.CommandArgument.ToString();
            var isDel = e.CommandName.Equals("del");
        }

        #endregion

        #region 方法

        /// <summary>
        /// Empties the search text and passes false for both visibility flags.
        /// </summary>
        public void ClearSearch() {
            SearchCtrlSingleDev.SearchValue = string.Empty;
            SearchCtrlSingleDev.SetSearchAndCloseVisibleStatus(false, false);
        }

        #endregion

        protected void SingleDev_Search(object sender, EventArgs e) {
        }

        protected void BtnReload_Click(object sender, EventArgs e) {
        }

        protected void DListLabel_ItemDataBound(object sender, DataListItemEventArgs e) {
        }

        protected void DListLabel_ItemCommand(object source, DataListCommandEventArgs e) {
        }
    }
}
