namespace RennoNor.MitaLix.CoreServerWeb.Monitor
{
    public partial class EventView
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel3;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.LinkButton LbtnUnread;

        protected global::System.Web.UI.WebControls.LinkButton LbtnRead;

        protected global::System.Web.UI.WebControls.LinkButton LbtnDevEvt;

        protected global::System.Web.UI.WebControls.LinkButton LbtnSysEvt;

        protected global::System.Web.UI.WebControls.Panel PDevEvt;

        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.DevEvt DevEventCtrl;

        protected global::System.Web.UI.WebControls.Panel PSysEvt;

        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.SystemEvt SysEvtCtrl;

        public new global::RennoNor.MitaLix.CoreServerWeb.Master.DviewCoreWeb Master
        {
            get
            {
                return ((global::RennoNor.MitaLix.CoreServerWeb.Master.DviewCoreWeb)(base.Master));
            }
        }
    }
}
