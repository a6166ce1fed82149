/*
 * Adds to DevSelector what the report wizard needs: pass-throughs to CommonSelector1's query
 * lists, visibility and reset, and a read-only mode that disables the grid's check boxes as rows
 * are bound.
 */
namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    using System.Collections.Generic;
    using System.Web.UI.WebControls;
    using RennoNor.MitaLix.CoreServerWeb.Common;

    /// <summary>
    /// The device selector members the report wizard uses.
    /// </summary>
    public partial class DevSelector
    {
        public List<string> QueryDevIds
        {
            get { return CommonSelector1.QueryDevIds; }
            set { CommonSelector1.QueryDevIds = value; }
        }

        public List<string> QuerySelectedDevIds
        {
            get { return CommonSelector1.QuerySelectedDevIds; }
            set { CommonSelector1.QuerySelectedDevIds = value; }
        }

        /// <summary>
        /// Shows the all/selected switch of the selector.
        /// </summary>
        public bool IsShowSelector
        {
            get { return CommonSelector1.Visible; }
            set { CommonSelector1.Visible = value; }
        }

        /// <summary>
        /// Shows the choice read-only: the rows' check boxes cannot be changed.
        /// </summary>
        public bool SetCheckBoxDisable
        {
            // An unset value reads as false.
            get { return ViewState["CheckBoxDisable"] != null && (bool)ViewState["CheckBoxDisable"]; }
            set
            {
                ViewState["CheckBoxDisable"] = value;
                // Removing the handler first keeps it from being attached twice when true is set
                // again. ViewState keeps only the flag; the handler is attached only for the
                // request in which the setter runs.
                SelectorGrid.RowDataBound -= DisableCheckBoxes;
                if (value)
                {
                    SelectorGrid.RowDataBound += DisableCheckBoxes;
                }
            }
        }

        public void ResetDevSelector(SelectMode mode = SelectMode.All, List<string> devIds = null)
        {
            // The search text is cleared before the selector is reset to the given mode and ids.
            ClearSearchValue();
            CommonSelector1.ResetCommonSelector(mode, devIds);
        }

        private void DisableCheckBoxes(object sender, GridViewRowEventArgs e)
        {
            // Both the select-all and the row check boxes are disabled; a row with neither is left
            // alone.
            foreach (string id in new[] { "all", "item" })
            {
                CheckBox box = e.Row.FindControl(id) as CheckBox;
                if (box != null)
                {
                    box.Enabled = false;
                }
            }
        }
    }
}
