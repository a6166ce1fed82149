namespace RennoNor.MitaLix.CoreServerWeb.Web.Select {
    
    
    public partial class DevCommonPropertyTask {
        
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.DevSelector2 DevQuick;
        
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.QuickTaskControl QuickTaskControl1;
        
        protected global::System.Web.UI.WebControls.TextBox TxtTaskName;
        
        protected global::System.Web.UI.WebControls.TextBox TxtTaskDesp;
        
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.TimeSchedule TimeSet;
        
        protected global::System.Web.UI.WebControls.LinkButton LbtnShowConfirm;
        
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.TaskConfirm TaskConfirm;
        
        protected global::System.Web.UI.WebControls.LinkButton LbtnSubmit;
    }
}
