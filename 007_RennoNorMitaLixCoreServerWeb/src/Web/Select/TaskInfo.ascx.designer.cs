namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class TaskInfo
    {
        protected global::System.Web.UI.WebControls.Label Label6;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.DataList DListTime;
        protected global::System.Web.UI.WebControls.HiddenField hfTimeCount;
        protected global::System.Web.UI.WebControls.LinkButton lbtnMore;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
        protected global::YYControls.SmartGridView GridTaskResult;
        protected global::CommonTools.CommonPager CommonPagerResult;
        protected global::System.Web.UI.UpdatePanel UpdatePanel3;
        protected global::System.Web.UI.WebControls.HiddenField hfFileName;
        protected global::System.Web.UI.WebControls.HiddenField hfDownFile;
        protected global::System.Web.UI.WebControls.LinkButton btnExport;
    }
}
