namespace RennoNor.MitaLix.CoreServerWeb.Web.Select {
    
    
    public partial class DashTopTenRespOrAPClient {
        
        protected global::System.Web.UI.UpdatePanel UpdatePanelResp;
        
        protected global::System.Web.UI.WebControls.Label LabTitle;
        
        protected global::System.Web.UI.WebControls.DropDownList DDListRespTimeSpan;
        
        protected global::YYControls.SmartGridView GridTopTen;
    }
}
