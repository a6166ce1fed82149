namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    using System.Collections.Generic;
    using RennoNor.MitaLix.CoreServerWeb.Common;

    /// <summary>
    /// The selector members the report wizard uses: the ids behind the lists and the
    /// select-all / reset actions.
    /// </summary>
    public partial class CommonSelector
    {
        /// <summary>
        /// Ids of every device the all-devices list holds (set by its retrieve callback).
        /// </summary>
        public List<string> QueryDevIds
        {
            get { return ViewState["QueryDevIds"] as List<string>; }
            set { ViewState["QueryDevIds"] = value; }
        }

        /// <summary>
        /// Ids of chosen devices the service did not return (set by the selected-list callback).
        /// </summary>
        public List<string> QuerySelectedDevIds
        {
            get { return ViewState["QuerySelectedDevIds"] as List<string>; }
            set { ViewState["QuerySelectedDevIds"] = value; }
        }

        /// <summary>
        /// Chooses every device of the all-devices list, or none.
        /// </summary>
        public void SetSelectAllDevices(bool selectAll)
        {
            SetSelectedIds(selectAll ? QueryDevIds : null);
            BindData();
        }

        /// <summary>
        /// Back to the mode with the given devices chosen and no remembered ids.
        /// </summary>
        public void ResetCommonSelector(SelectMode mode, List<string> devIds)
        {
            SelectMode = mode;
            SetSelectedIds(devIds);
            QueryDevIds = null;
            QuerySelectedDevIds = null;
        }
    }
}
