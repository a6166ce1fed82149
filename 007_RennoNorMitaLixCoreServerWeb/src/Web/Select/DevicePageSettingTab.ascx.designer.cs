using RennoNor.MitaLix.CoreServerWeb.Monitor;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Common;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class DevicePageSettingTab
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel5;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.WebControls.Label Label27;
        protected global::System.Web.UI.WebControls.Label lblSNTPNTPStatus;
        protected global::System.Web.UI.WebControls.Label Label34;
        protected global::System.Web.UI.WebControls.Label lblDHCPServer;
        protected global::System.Web.UI.WebControls.Label Label31;
        protected OnAndOffButtonControl irbtnTrapStatus;
        protected global::System.Web.UI.WebControls.LinkButton lbtnTrapSet;
        protected global::System.Web.UI.WebControls.Label lblTrapStatus;
        protected global::System.Web.UI.WebControls.Label Label33;
        protected OnAndOffButtonControl irbtnSyslogStatus;
        protected global::System.Web.UI.WebControls.LinkButton lbtnSyslogSet;
        protected global::System.Web.UI.WebControls.Label lblSyslogStatus;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divSTP;
        protected global::System.Web.UI.WebControls.Label Label60;
        protected OnAndOffButtonControl oaobtnSpanningTree;
        protected global::System.Web.UI.WebControls.Label lblSpanningTree;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divSwtich;
        protected global::System.Web.UI.WebControls.Label Label29;
        protected OnAndOffButtonControl irbtnLLDPStatus;
        protected global::System.Web.UI.WebControls.Label lblLLDPStatus;
        protected global::System.Web.UI.WebControls.LinkButton btnPortDetail;
        protected global::System.Web.UI.WebControls.Label Label70;
        protected OnAndOffButtonControl oaobtnSafeguardEngine;
        protected global::System.Web.UI.WebControls.Label lblSafeguardEngine;
        protected global::System.Web.UI.WebControls.Label Label37;
        protected global::System.Web.UI.WebControls.Label lblPortPOEStatus;
        protected global::System.Web.UI.WebControls.LinkButton btnPortPOEStatus;
        protected global::System.Web.UI.WebControls.Label Label68;
        protected OnAndOffButtonControl oaobtnRMON;
        protected global::System.Web.UI.WebControls.Label lblRMON;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow divAPWorkingMode;
        protected global::System.Web.UI.WebControls.Label lblLACPTitle;
        protected global::System.Web.UI.WebControls.Label lblLACPStatus;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Label LabSSHPort;
        protected global::System.Web.UI.WebControls.Label lblSSHStatus;
        protected global::System.Web.UI.WebControls.Label Label26;
        protected global::System.Web.UI.WebControls.Label lblTelnetPort;
        protected global::System.Web.UI.WebControls.TextBox txtTelnetPort;
        protected global::System.Web.UI.HtmlControls.HtmlImage imgTelnetPort;
        protected global::System.Web.UI.WebControls.Label lblTelnetPortStatus;
        protected global::System.Web.UI.WebControls.LinkButton btnTelnetPort;
        protected OnAndOffButtonControl irbtnTelnetStatus;
        protected global::System.Web.UI.WebControls.Label lblTelnetStatus;
        protected global::System.Web.UI.WebControls.Label Label28;
        protected global::System.Web.UI.WebControls.Label lblWebPort;
        protected global::System.Web.UI.WebControls.TextBox txtWebPort;
        protected global::System.Web.UI.HtmlControls.HtmlImage imgWebPort;
        protected global::System.Web.UI.WebControls.Label lblWebPortStatus;
        protected global::System.Web.UI.WebControls.LinkButton btnWebPort;
        protected OnAndOffButtonControl irbtnWebStatus;
        protected global::System.Web.UI.WebControls.Label lblWebStatus;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.Label lblHTTPSPort;
        protected OnAndOffButtonControl oaobtnHTTPSStatus;
        protected global::System.Web.UI.WebControls.Label lblHTTPSStatus;
        protected global::System.Web.UI.WebControls.HiddenField hfPrevValue;
        protected global::System.Web.UI.WebControls.LinkButton lbtnUpdate;
        protected global::YYControls.SmartGridView gvPortPOEStatusList;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::YYControls.SmartGridView gvLLDPList;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.LinkButton btnTurnOn;
        protected global::System.Web.UI.WebControls.LinkButton btnTurnOff;
    }
}
