using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class ReportGenerator
    {
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.Label lbTaskName;
        protected global::System.Web.UI.WebControls.TextBox TxtName;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden reportKind;
        protected global::System.Web.UI.WebControls.Label lbDesp;
        protected global::System.Web.UI.WebControls.TextBox TxtDesp;
        protected global::System.Web.UI.UpdatePanel UpdatePanel4;
        protected global::System.Web.UI.WebControls.HiddenField h_isNeedBindData;
        protected global::System.Web.UI.WebControls.LinkButton LbtnOneNext;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.UpdatePanel UpdatePanel5;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl rptTimeScheduleDiv;
        protected ReportTimeSchedule RTS;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl tskTimeScheduleDiv;
        protected TimeSchedule ITS;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.LinkButton btnBackToOne;
        protected global::System.Web.UI.WebControls.LinkButton btnNext2;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.UpdatePanel UpdatePanel6;
        protected DevSelector DevSelector1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel8;
        protected global::System.Web.UI.WebControls.LinkButton btnBackToTwo;
        protected global::System.Web.UI.WebControls.LinkButton btnNext3;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl rptConfirmDiv;
        protected ReportGeneratorConfirm RGC;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl tskConfirmDiv;
        protected TaskConfirm RTC;
        protected global::System.Web.UI.UpdatePanel UpdatePanel3;
        protected global::System.Web.UI.WebControls.LinkButton btnBackToThree;
        protected global::System.Web.UI.WebControls.LinkButton LbtnSubmit;
    }
}
