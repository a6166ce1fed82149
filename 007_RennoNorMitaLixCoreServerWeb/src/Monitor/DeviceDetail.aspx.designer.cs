namespace RennoNor.MitaLix.CoreServerWeb.Monitor {
    
    
    public partial class DeviceDetail {
        
        protected global::System.Web.UI.UpdatePanel UpdatePanel11;
        
        protected global::System.Web.UI.WebControls.Label lblTitle;
        
        protected global::System.Web.UI.WebControls.Label lblUpdateTime;
        
        protected global::System.Web.UI.WebControls.Label Label1;
        
        protected global::System.Web.UI.WebControls.LinkButton lbtnRefresh;
        
        protected global::System.Web.UI.WebControls.LinkButton lbtnGetDeviceInfo;
        
        protected global::System.Web.UI.WebControls.LinkButton lbtnSetReboot;
        
        protected global::System.Web.UI.WebControls.LinkButton lbtnReboot;
        
        protected global::System.Web.UI.WebControls.Button btnGetData;
        
        protected global::System.Web.UI.WebControls.LinkButton lbtnOverview;
        
        protected global::System.Web.UI.WebControls.LinkButton lbtnManagedAP;
        
        protected global::System.Web.UI.WebControls.LinkButton lbtnSensors;
        
        protected global::System.Web.UI.WebControls.LinkButton lbtnRelatedViews;
        
        protected global::System.Web.UI.WebControls.LinkButton lbtnLogs;
        
        protected global::System.Web.UI.WebControls.ImageButton ibtnSetting;
        
        protected global::RennoNor.MitaLix.CoreServerWeb.Common.ViewPanel vpControl;
    }
}
