using YYControls;
using RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Template;
using RennoNor.MitaLix.CoreServerWeb.Common;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class TaskConfigInfoControl
    {
        protected ModuleProfileTemplateControl ModuleProfileTemplateControl1;
        protected QuickTaskControl QuickTaskControl1;
        protected System.Web.UI.WebControls.Panel pnlScript;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.Label lblResult;
        protected System.Web.UI.WebControls.Label Label2;
        protected SearchControl SearchScriptPara;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divScriptPara;
        protected SmartGridView gvScriptParaList;
        protected CommonTools.GridViewSortExtender GridViewSortExtender2;
        protected System.Web.UI.WebControls.Panel pnlRestore;
        protected SmartGridView gvRestoreList;
        protected System.Web.UI.UpdatePanel UpdatePanel3;
        protected System.Web.UI.WebControls.HiddenField hfDownFileID;
        protected System.Web.UI.WebControls.LinkButton btnExport;
        protected FirmwareFile FirmwareFile1;
    }
}
