namespace RennoNor.MitaLix.CoreServerWeb.Web.Select {
    
    
    public partial class TaskView {
        
        protected global::System.Web.UI.WebControls.Label LabTaskCount;
        
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.FilterMsgBar FilterMsgBar1;
        
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.ExportToCsv ExportToCsv1;
    }
}
