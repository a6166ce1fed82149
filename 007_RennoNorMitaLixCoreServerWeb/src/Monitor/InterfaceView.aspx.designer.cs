namespace RennoNor.MitaLix.CoreServerWeb.Monitor
{
    public partial class InterfaceView
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.ExportToCsv ExportToCsv1;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.SearchControl SearchCtrl;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl advanceSearch;
        protected global::System.Web.UI.WebControls.Label Label10;
        protected global::System.Web.UI.WebControls.LinkButton LbtnAdvanceClose;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.WebControls.TextBox txtSearchName;
        protected global::System.Web.UI.WebControls.DropDownList DDlistIP;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.IPControl IP1;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.IPControl IP2;
        protected global::System.Web.UI.WebControls.Label Label6;
        protected global::System.Web.UI.WebControls.DropDownList ddlOnProbe;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox TxtModel;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.TextBox TxtIfIndex;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.TextBox TxtIfName;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.TextBox TxtIfMac;
        protected global::System.Web.UI.WebControls.Label Label9;
        protected global::System.Web.UI.WebControls.TextBox TxtVlanId;
        protected global::System.Web.UI.WebControls.Label Label11;
        protected global::System.Web.UI.WebControls.TextBox TxtVlanName;
        protected global::System.Web.UI.WebControls.Label Label13;
        protected global::System.Web.UI.WebControls.TextBox TxtVlanType;
        protected global::System.Web.UI.WebControls.Label Label12;
        protected global::System.Web.UI.WebControls.DropDownList DDlVlanPortStatus;
        protected global::System.Web.UI.WebControls.Label Label7;
        protected global::System.Web.UI.WebControls.TextBox TxtLearnedMac;
        protected global::System.Web.UI.WebControls.LinkButton LbtnClose;
        protected global::System.Web.UI.WebControls.LinkButton LbtnSearch;
        protected global::System.Web.UI.WebControls.LinkButton LbtnClear;
        protected global::YYControls.SmartGridView gvList;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.PageSizeChange PageSizeChange;
        protected global::CommonTools.CommonPager CommonPager;
        protected global::System.Web.UI.WebControls.LinkButton lbtnReloadList;
        protected global::System.Web.UI.WebControls.HiddenField HiddenInterfaceInfoId;
        protected global::System.Web.UI.WebControls.HiddenField HiddenConnectedMacs;
        protected global::System.Web.UI.UpdatePanel UpdatePanel11;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.VlanInfoView VlanInfoView;
        protected global::System.Web.UI.WebControls.LinkButton lbtnShowVlanInfo;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.ConnectedMacView ConnectedMacView;
        protected global::System.Web.UI.WebControls.LinkButton lbtnShowConnectedMacInfo;
        protected global::CommonTools.GridViewSortExtender GridViewSortExtender1;
    }
}
