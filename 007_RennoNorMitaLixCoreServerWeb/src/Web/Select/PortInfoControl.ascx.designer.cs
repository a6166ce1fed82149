namespace RennoNor.MitaLix.CoreServerWeb.Web.Select {
    
    
    public partial class PortInfoControl {
        
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divPortInfo;
        
        protected global::System.Web.UI.WebControls.Label LabRXTitle;
        
        protected global::System.Web.UI.WebControls.Label LabTXTitle;
    }
}
