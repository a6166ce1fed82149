namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class ReportStatisticType
    {
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trStatistic;

        protected global::System.Web.UI.WebControls.Label Label7;

        protected global::System.Web.UI.UpdatePanel UpdatePanel;

        protected global::System.Web.UI.WebControls.CheckBoxList chbStsTypeList;
    }
}
