namespace RennoNor.MitaLix.CoreServerWeb.Web.Monitor {
    
    
    public partial class DevView {
        
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.SearchControl SearchCtrlDev;
        
        protected global::YYControls.SmartGridView GridDev;
        
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.PageSizeChange PageSizeChangeDev;
        
        protected global::CommonTools.CommonPager CommonPagerDev;
        
        protected global::CommonTools.GridViewSortExtender GridViewSortExtender1;
    }
}
