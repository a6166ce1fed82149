namespace RennoNor.MitaLix.CoreServerWeb.Web.Report {
    
    
    public partial class ReportGeneratorList {
        
        protected global::System.Web.UI.WebControls.Label Label1;
        
        protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
        
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl itemStatic;
        
        protected global::System.Web.UI.WebControls.HyperLink hlName;
        
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div4;
        
        protected global::System.Web.UI.WebControls.LinkButton lbtnMenuInventory;
        
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl itemMoved;
        
        protected global::System.Web.UI.WebControls.LinkButton lbtnMenuWiredTraffic;
        
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div1;
        
        protected global::System.Web.UI.WebControls.LinkButton lbtnMenuSyslog;
        
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div2;
        
        protected global::System.Web.UI.WebControls.HyperLink HyperLink1;
        
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div3;
        
        protected global::System.Web.UI.WebControls.LinkButton lbtnMenuTopN;
        
        protected global::System.Web.UI.WebControls.LinkButton LinkButton3;
        
        protected global::System.Web.UI.UpdatePanel UpdatePanel4;
        
        protected global::System.Web.UI.WebControls.LinkButton LbtnTrapLog;
        
        protected global::System.Web.UI.WebControls.Label Label2;
        
        protected global::System.Web.UI.WebControls.LinkButton LbtnSyslog;
        
        protected global::System.Web.UI.WebControls.Label Label4;
        
        protected global::System.Web.UI.WebControls.Panel pleft;
        
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.ReportGeneratorList rgList;
        
        protected global::System.Web.UI.WebControls.Panel pRight;
        
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.ReportResultList rrList;
        
        protected global::System.Web.UI.UpdatePanel UpdatePanel5;
        
        protected global::System.Web.UI.WebControls.LinkButton LbtnShowReportWizard;
        
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.ReportGenerator ReportGenerator1;
        
        protected global::System.Web.UI.UpdatePanel UpdatePanel3;
        
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.DevSelector DevSelector1;
        
        protected global::System.Web.UI.WebControls.LinkButton btnShowApplyDevicesList;
        
        protected global::System.Web.UI.WebControls.HiddenField hfSelectReportId;
        
        protected global::System.Web.UI.WebControls.RadioButton pdf;
        
        protected global::System.Web.UI.WebControls.RadioButton csv;
        
        protected global::System.Web.UI.WebControls.HiddenField HideDownloadUrl;
        
        protected global::System.Web.UI.WebControls.LinkButton LinkButton2;
    }
}
