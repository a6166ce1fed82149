namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class ProfileTask
    {
        protected global::System.Web.UI.WebControls.Label Label7;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.UpdatePanel UpStoreProfile;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl storeProfile;
        protected global::System.Web.UI.WebControls.HiddenField hfProfileID;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected SearchControl SearchCtrlProfile;
        protected global::YYControls.SmartGridView GridProfile;
        protected global::CommonTools.CommonPager CommonPagerProfile;
        protected global::System.Web.UI.WebControls.LinkButton lbtnDelete;
        protected global::System.Web.UI.WebControls.LinkButton lbtnInitProfile;
        protected global::System.Web.UI.UpdatePanel UpdatePanel10;
        protected global::RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Template.ModuleProfileTemplateControl ProfileTmp;
        protected global::System.Web.UI.WebControls.LinkButton lbtnEdit;
        protected global::System.Web.UI.UpdatePanel UpdatePanel3;
        protected global::System.Web.UI.WebControls.CheckBox CkSave;
        protected global::System.Web.UI.WebControls.Panel PProfileContent;
        protected global::System.Web.UI.WebControls.Label Label6;
        protected global::System.Web.UI.WebControls.TextBox TxtPName;
        protected global::System.Web.UI.WebControls.Image Image3;
        protected global::System.Web.UI.WebControls.Label Label9;
        protected global::System.Web.UI.WebControls.TextBox TxtPDesc;
        protected global::System.Web.UI.UpdatePanel UpdatePanel4;
        protected global::System.Web.UI.WebControls.LinkButton LbtnSetProfileNext;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel5;
        protected global::System.Web.UI.WebControls.DropDownList DDlistDevStackType;
        protected global::System.Web.UI.WebControls.Label LabStack;
        protected global::System.Web.UI.UpdatePanel UpdatePanel6;
        protected DevSelector2 DevProfile;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
        protected global::System.Web.UI.WebControls.LinkButton LbtnSelDevNext;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.WebControls.Label lbTaskName;
        protected global::System.Web.UI.WebControls.TextBox TxtTaskName;
        protected global::System.Web.UI.WebControls.Label lbDesp;
        protected global::System.Web.UI.WebControls.TextBox TxtTaskDesp;
        protected TimeSchedule TimeSet;
        protected global::System.Web.UI.UpdatePanel UpdatePanel7;
        protected global::System.Web.UI.WebControls.LinkButton LbtnBack;
        protected global::System.Web.UI.WebControls.LinkButton LbtnShowConfirm;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.UpdatePanel UpdatePanel9;
        protected TaskConfirm TaskConfirm;
        protected global::System.Web.UI.UpdatePanel UpdatePanel11;
        protected global::System.Web.UI.WebControls.LinkButton LbtnSubmit;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton16;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton2;
        protected global::CommonTools.GridViewSortExtender GridViewSortExtender1;
    }
}
