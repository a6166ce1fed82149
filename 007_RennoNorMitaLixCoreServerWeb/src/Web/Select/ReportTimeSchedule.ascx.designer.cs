#pragma warning disable 1591

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select {
    
    
    public partial class ReportTimeSchedule {
        
        protected global::System.Web.UI.WebControls.Label Label5;
        
        protected global::System.Web.UI.WebControls.RadioButton RbtnOnce;
        
        protected global::System.Web.UI.WebControls.RadioButton RbtnRepeat;
        
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.ReportSingleTimeSetting ReportSingleTimeSetting1;
        
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.ReportMultiTimeSetting ReportMultiTimeSetting1;
    }
}
