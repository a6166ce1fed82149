namespace RennoNor.MitaLix.CoreServerWeb.Web.Select {
    
    
    public partial class EventSettingSyslogControl {
        
        protected global::System.Web.UI.WebControls.RadioButtonList RblEventLevel;
        
        protected global::System.Web.UI.WebControls.CheckBoxList CblSeverity;
        
        protected global::System.Web.UI.WebControls.TextBox TxtKeyword;
        
        protected global::System.Web.UI.WebControls.CheckBox ChkWholeword;
        
        protected global::System.Web.UI.WebControls.LinkButton BtnAdd;
        
        protected global::System.Web.UI.WebControls.Label LabRuleCount;
        
        protected global::YYControls.SmartGridView GvRule;
    }
}
