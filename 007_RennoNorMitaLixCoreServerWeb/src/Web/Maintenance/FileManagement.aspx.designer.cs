namespace RennoNor.MitaLix.CoreServerWeb.Web.Maintenance
{
    public partial class FileManagement
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel11;
        protected global::System.Web.UI.WebControls.LinkButton lbtnAdd;
        protected global::System.Web.UI.WebControls.LinkButton lbtnDelete;
        protected global::System.Web.UI.WebControls.LinkButton lbtnDel;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.ExportToCsv ExportToCsv1;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.SearchControl SearchCtrl;
        protected global::System.Web.UI.WebControls.Label Label10;
        protected global::System.Web.UI.WebControls.LinkButton LbtnAdvanceClose;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.WebControls.TextBox txtSearchFileName;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.DropDownList ddlFileType;
        protected global::System.Web.UI.WebControls.Label Label111;
        protected global::System.Web.UI.WebControls.DropDownList ddlStatus;
        protected global::System.Web.UI.WebControls.Label Label6;
        protected global::System.Web.UI.WebControls.TextBox txtMD5;
        protected global::System.Web.UI.WebControls.Label Label7;
        protected global::System.Web.UI.WebControls.TextBox TxtFTime;
        protected global::System.Web.UI.WebControls.TextBox TxtTTime;
        protected global::System.Web.UI.WebControls.LinkButton LbtnClose;
        protected global::System.Web.UI.WebControls.LinkButton LbtnSearch;
        protected global::System.Web.UI.WebControls.LinkButton LbtnClear;
        protected global::YYControls.SmartGridView gvList;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.PageSizeChange PageSizeChange;
        protected global::CommonTools.CommonPager CommonPager;
        protected global::System.Web.UI.WebControls.LinkButton lbtnReloadList;
        protected global::System.Web.UI.WebControls.HiddenField HidSelIDs;
        protected global::System.Web.UI.WebControls.HiddenField HFDownFileID;
        protected global::System.Web.UI.WebControls.HiddenField HFDownFileName;
        protected global::System.Web.UI.WebControls.LinkButton btnExport;
        protected global::System.Web.UI.UpdatePanel UpdatePanel14;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.DropDownList ddFileTypeList;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.TextBox TxtFileNote;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.Label Label12;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
        protected global::System.Web.UI.WebControls.HiddenField HidFileId;
        protected global::System.Web.UI.WebControls.HiddenField HidFileName;
        protected global::System.Web.UI.WebControls.Label Label9;
        protected global::System.Web.UI.WebControls.Label lblUploadError;
        protected global::System.Web.UI.WebControls.HiddenField hiddFileId;
        protected global::System.Web.UI.WebControls.LinkButton LbtnACreateSubmit;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton5;
        protected global::System.Web.UI.UpdatePanel UpdatePanel4;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.SearchControl SearchControl1;
        protected global::YYControls.SmartGridView gvDevList;
        protected global::CommonTools.CommonPager CommonPager1;
        protected global::System.Web.UI.WebControls.LinkButton btnShowApplyDevicesList;
        protected global::System.Web.UI.WebControls.HiddenField hfSelectTaskId;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::System.Web.UI.WebControls.Label Label11;
        protected global::System.Web.UI.WebControls.TextBox TxtEditNote;
        protected global::System.Web.UI.WebControls.HiddenField HiddenEditFileId;
        protected global::System.Web.UI.WebControls.LinkButton lbtnEditSubmit;
        protected global::System.Web.UI.WebControls.LinkButton lbtnEidtFile;
        protected global::CommonTools.GridViewSortExtender GridViewSortExtender1;
    }
}
