<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="LACPWorkingStatusControl.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.DeviceMonitor.LACPWorkingStatusControl" %>
<div id="divLACPList">
    <YYControls:SmartGridView ID="gvLACPWorkingStauts" runat="server" CssClass="grid" AutoGenerateColumns="false"
        OnPreRender="gvLACPWorkingStauts_PreRender" OnRowDataBound="gvLACPWorkingStauts_RowDataBound">
        <Columns>
            <asp:BoundField DataField="PortIndex" HeaderText="<%$ Resources:Messages, Global_DHeader_LACPGroup %>" />
            <asp:BoundField DataField="MasterPort" />
            <asp:BoundField DataField="PortList" />
            <asp:BoundField DataField="FloodingPort" />
            <asp:BoundField DataField="ActivePort" />
        </Columns>
    </YYControls:SmartGridView>
</div>
