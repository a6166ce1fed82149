namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class DevSelectorTopo
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl devBorder;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl devSearchCtrl;
        protected CommonSelector ComSelDevs;
        protected global::System.Web.UI.WebControls.LinkButton btnSelectAll;
        protected global::System.Web.UI.WebControls.LinkButton btnUnSelectAll;
        protected SearchControl SearchCtrlDevs;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl advanceSearchDevSelector;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div1;
        protected global::System.Web.UI.WebControls.Label Label10;
        protected global::System.Web.UI.WebControls.LinkButton LbtnAdvanceClose;
        protected global::System.Web.UI.WebControls.Label Label9;
        protected global::System.Web.UI.WebControls.TextBox TxtDevName;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.TextBox TxtMAC;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox TxtModel;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell Td1;
        protected global::System.Web.UI.WebControls.Label LblLabel;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell Td2;
        protected global::System.Web.UI.WebControls.DropDownList DDlistLabel;
        protected global::System.Web.UI.WebControls.DropDownList DDlistIP;
        protected IPControl IP1;
        protected IPControl IP2;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell Td3;
        protected global::System.Web.UI.WebControls.Label LblDeviceType;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell Td4;
        protected global::System.Web.UI.WebControls.DropDownList DDlistType;
        protected global::System.Web.UI.WebControls.LinkButton LbtnClose;
        protected global::System.Web.UI.WebControls.LinkButton LbtnSearch;
        protected global::System.Web.UI.WebControls.LinkButton LbtnClear;
        protected global::YYControls.SmartGridView GridDevs;
        protected PageSizeChange2 PageSizeChange1;
        protected global::CommonTools.CommonPager CommonPagerDevs;
        protected global::System.Web.UI.WebControls.Label LabMsg;
        protected global::CommonTools.GridViewSortExtender GridViewSortExtender1;
    }
}
