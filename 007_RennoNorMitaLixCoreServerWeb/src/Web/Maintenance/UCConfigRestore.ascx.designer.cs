namespace RennoNor.MitaLix.CoreServerWeb.Web.Maintenance {
    
    
    public partial class UCConfigRestore {
        
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.DevSelector2 DevSelector1;
        
        protected global::System.Web.UI.WebControls.LinkButton LbtnSelDevNext;
        
        protected global::YYControls.SmartGridView GridRestoreDevs;
        
        protected global::System.Web.UI.WebControls.TextBox TxtTaskName;
        
        protected global::System.Web.UI.WebControls.TextBox TxtTaskDesp;
        
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.TimeSchedule TimeSchedule1;
        
        protected global::System.Web.UI.WebControls.LinkButton btnShowConfrim;
        
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.TaskConfirm TaskConfirm;
        
        protected global::System.Web.UI.WebControls.LinkButton LbtnSubmit;
    }
}
