namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class ReportGeneratorConfirm
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl taskConfim;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Label LabTName;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.Label LabTDesc;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.ReportSingleTimeSetting ReportSingleTimeSetting1;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.ReportMultiTimeSetting ReportMultiTimeSetting1;
        protected global::System.Web.UI.WebControls.Label LabDevs;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.DevSelector DevSelector1;
    }
}
