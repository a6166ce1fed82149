namespace RennoNor.MitaLix.CoreServerWeb.Web.Monitor
{
    public partial class PanelView
    {
        protected global::System.Web.UI.WebControls.Label LabNotice;
        protected global::System.Web.UI.WebControls.LinkButton LbtnShowPVCreate;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton2;
        protected global::System.Web.UI.WebControls.LinkButton LbtnToShowEvent;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.LinkButton LbtnLoadPv;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.SearchControl SearchCtrlPv;
        protected global::System.Web.UI.WebControls.DataList DlistPView;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton4;
        protected global::System.Web.UI.UpdatePanel UpdatePanel5;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.DevSmyBar DevSmyBar1;
        protected global::System.Web.UI.WebControls.LinkButton LbtnAddRack;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::RennoNor.MitaLix.CoreServerWeb.Common.AttributedUpdatePanel RackListUP;
        protected global::System.Web.UI.WebControls.LinkButton LbtnShowPanels;
        protected global::System.Web.UI.WebControls.DataList DlistRacks;
        protected global::System.Web.UI.WebControls.Label lblDisplayEvent;
        protected global::System.Web.UI.WebControls.CheckBoxList CkboxEvtList;
        protected global::System.Web.UI.WebControls.LinkButton LbtnChangeEvt;
        protected global::System.Web.UI.WebControls.LinkButton LbtnNameEdit;
        protected global::System.Web.UI.WebControls.LinkButton LbtnPVDel;
        protected global::System.Web.UI.UpdatePanel UpdatePanel9;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.PortInfoControl PortInfoControl1;
        protected global::System.Web.UI.WebControls.Label Label21;
        protected global::System.Web.UI.WebControls.TextBox TxtPVName;
        protected global::System.Web.UI.WebControls.Label Label22;
        protected global::System.Web.UI.WebControls.TextBox AreaPVDesc;
        protected global::System.Web.UI.WebControls.LinkButton LbtnCreatePV;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton3;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
        protected global::System.Web.UI.WebControls.Label Label12;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.DevSelector2 DevSelAdd;
        protected global::System.Web.UI.WebControls.LinkButton LbtnAddDevs;
        protected global::System.Web.UI.WebControls.Label Label24;
        protected global::System.Web.UI.WebControls.Label LabelShowPVDesc;
        protected global::System.Web.UI.UpdatePanel UpdatePanel6;
        protected global::System.Web.UI.WebControls.LinkButton BtnMagnifyPanel;
        protected global::System.Web.UI.WebControls.Label Label6;
        protected global::System.Web.UI.WebControls.HyperLink HName;
        protected global::System.Web.UI.WebControls.Label Label7;
        protected global::System.Web.UI.WebControls.HyperLink HIP;
        protected global::RennoNor.MitaLix.CoreServerWeb.AbstractDevices.DevicePanel.DevicePaneBaselControl DevicePaneBaselControl1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel3;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.PortInfoControl PortInfoControl2;
        protected global::System.Web.UI.WebControls.Label Label8;
        protected global::System.Web.UI.UpdatePanel UpdatePanel4;
        protected global::YYControls.SmartGridView GridAtvPort;
        protected global::System.Web.UI.WebControls.HiddenField hidDevid;
        protected global::System.Web.UI.WebControls.HiddenField HidPid;
        protected global::System.Web.UI.WebControls.HiddenField HidRid;
        protected global::CommonTools.GridViewSortExtender GridViewSortExtender1;
    }
}
