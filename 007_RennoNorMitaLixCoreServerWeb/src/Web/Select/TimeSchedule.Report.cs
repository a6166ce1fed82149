namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    using System;
    using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

    /// <summary>
    /// The schedule member the report wizard uses: how an inventory report groups its devices.
    /// </summary>
    public partial class TimeSchedule
    {
        protected global::System.Web.UI.WebControls.DropDownList DDListGroupBy;

        public GroupByKind ReportGroupByKind
        {
            get
            {
                GroupByKind kind;
                return DDListGroupBy != null && Enum.TryParse(DDListGroupBy.SelectedValue, out kind) ? kind : GroupByKind.None;
            }
        }
    }
}
