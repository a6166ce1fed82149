#pragma warning disable 1591

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select {
    
    
    public partial class ReportMultiTimeSetting {
        
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.ReportStatisticType ReportStatisticType1;
        
        protected global::System.Web.UI.WebControls.Label Label1;
        
        protected global::System.Web.UI.WebControls.DropDownList DownListRepeatSel;
        
        protected global::System.Web.UI.WebControls.Label Label2;
        
        protected global::System.Web.UI.WebControls.Label lbDaily;
        
        protected global::System.Web.UI.WebControls.Label lbWeekly;
        
        protected global::System.Web.UI.WebControls.Label lbMonthly;
        
        protected global::System.Web.UI.WebControls.TextBox TxtExecute;
        
        protected global::System.Web.UI.HtmlControls.HtmlTableCell trTimeIntervalLb;
        
        protected global::System.Web.UI.WebControls.Label Label9;
        
        protected global::System.Web.UI.HtmlControls.HtmlTableCell trTimeInterval;
        
        protected global::System.Web.UI.WebControls.DropDownList ddlTimeInterval;
        
        protected global::System.Web.UI.WebControls.Label Label4;
        
        protected global::System.Web.UI.WebControls.TextBox txtStartTime;
        
        protected global::System.Web.UI.WebControls.RadioButton radOff;
        
        protected global::System.Web.UI.WebControls.Label Label5;
        
        protected global::System.Web.UI.WebControls.RadioButton radOn;
        
        protected global::System.Web.UI.WebControls.Label Label6;
        
        protected global::System.Web.UI.WebControls.TextBox txtEndTime;
        
        protected global::System.Web.UI.WebControls.Label Label7;
        
        protected global::System.Web.UI.UpdatePanel UpdatePanel;
        
        protected global::System.Web.UI.WebControls.CheckBox cbTable;
        
        protected global::System.Web.UI.WebControls.Label lbTable;
        
        protected global::System.Web.UI.WebControls.CheckBox cbChart;
        
        protected global::System.Web.UI.WebControls.Label lbChart;
    }
}
