namespace RennoNor.MitaLix.CoreServerWeb.Web.Select {
    
    
    public partial class EventSettingControl1 {
        
        protected global::System.Web.UI.WebControls.DropDownList DDListParameter;
        
        protected global::System.Web.UI.WebControls.Label LabUnit;
        
        protected global::System.Web.UI.WebControls.Repeater RptLevels;
    }
}
