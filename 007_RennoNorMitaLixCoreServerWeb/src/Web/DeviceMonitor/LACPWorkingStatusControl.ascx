<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="LACPWorkingStatusControl.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.DeviceMonitor.LACPWorkingStatusControl" %>
<div id="divLACPList">
    <YYControls:SmartGridView ID="gvLACPWorkingStauts" runat="server" CssClass="grid" AutoGenerateColumns="false"
        OnPreRender="gvLACPWorkingStauts_PreRender" OnRowDataBound="gvLACPWorkingStauts_RowDataBound">
        <Columns>
            <asp:BoundField DataField="PortIndex" HeaderText="<%$ Resources:Messages, Global_DHeader_LACPGroup %>" />
            <asp:BoundField DataField="MasterPort" HeaderText="<%$ Resources:Messages, LACPWorkingStatusControl_MasterPort %>" />
            <asp:BoundField DataField="PortList" HeaderText="<%$ Resources:Messages, LACPWorkingStatusControl_LACPPort %>" />
            <asp:BoundField DataField="FloodingPort" HeaderText="<%$ Resources:Messages, LACPWorkingStatusControl_FloodingPort %>" />
            <asp:BoundField DataField="ActivePort" HeaderText="<%$ Resources:Messages, LACPWorkingStatusControl_ActivePort %>" />
        </Columns>
    </YYControls:SmartGridView>
</div>
