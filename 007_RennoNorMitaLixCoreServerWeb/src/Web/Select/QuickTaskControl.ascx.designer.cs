namespace RennoNor.MitaLix.CoreServerWeb.Web.Select {
    
    
    public partial class QuickTaskControl {
        
        protected global::System.Web.UI.WebControls.Label LabStatusTitle;
        
        protected global::System.Web.UI.WebControls.RadioButtonList RblStatus;
        
        protected global::System.Web.UI.WebControls.Panel PServer;
        
        protected global::System.Web.UI.WebControls.Label LabServerTitle;
        
        protected global::System.Web.UI.WebControls.TextBox TxtServer;
        
        protected global::System.Web.UI.WebControls.Panel PPort;
        
        protected global::System.Web.UI.WebControls.Label LabPortTitle;
        
        protected global::System.Web.UI.WebControls.TextBox TxtPort;
    }
}
