using YYControls;
using CommonTools;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class SystemEvt
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected FilterMsgBar FilterMsgBar1;
        protected ExportToCsv ExportToCsv1;
        protected global::System.Web.UI.WebControls.LinkButton LbtnMarkRead;
        protected SearchControl SearchCtlSystemEvt;
        protected global::System.Web.UI.WebControls.Label Label10;
        protected global::System.Web.UI.WebControls.LinkButton LbtnAdvanceClose;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.TextBox TxtFTime;
        protected global::System.Web.UI.WebControls.TextBox TxtTTime;
        protected global::System.Web.UI.WebControls.Label Label9;
        protected global::System.Web.UI.WebControls.TextBox TxtSName;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.DropDownList DDlistAction;
        protected global::System.Web.UI.WebControls.Label Label6;
        protected global::System.Web.UI.WebControls.TextBox TxtTarget;
        protected global::System.Web.UI.WebControls.LinkButton LbtnClose;
        protected global::System.Web.UI.WebControls.LinkButton LbtnSearch;
        protected global::System.Web.UI.WebControls.LinkButton LbtnClear;
        protected SmartGridView GridSystemEvt;
        protected PageSizeChange PageSizeChangeSystemEvt;
        protected CommonPager CommonPagerSystemEvt;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField1;
        protected GridViewSortExtender GridViewSortExtender1;
    }
}
