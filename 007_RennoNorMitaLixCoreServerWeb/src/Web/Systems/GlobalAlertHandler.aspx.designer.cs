namespace RennoNor.MitaLix.CoreServerWeb.Web.Systems
{
    public partial class GlobalAlertHandler
    {
        /// <summary>
        /// form1 control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        /// <summary>
        /// LabMsg control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label LabMsg;

        /// <summary>
        /// LbtnCancel control.
        /// </summary>
        protected global::System.Web.UI.WebControls.LinkButton LbtnCancel;

        /// <summary>
        /// LbtnSure control.
        /// </summary>
        protected global::System.Web.UI.WebControls.LinkButton LbtnSure;
    }
}
