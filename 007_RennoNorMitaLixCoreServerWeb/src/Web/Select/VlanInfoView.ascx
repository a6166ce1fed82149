<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="VlanInfoView.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.VlanInfoView" %>
<%@ Register TagPrefix="sel" TagName="SearchControl" Src="SearchControl.ascx" %>
<%-- The VLANs of a port (the MAC locator's pop-up), searchable. --%>
<sel:SearchControl ID="SearchCtrlSingleDev" runat="server" OnSearch="SingleDev_Search" />
<div id="selectDevDataWrap" runat="server" class="popupGridWrap">
    <YYControls:SmartGridView ID="GridSingleDevs" runat="server" CssClass="grid popupGrid" AutoGenerateColumns="false" ShowHeaderWhenEmpty="true"
        OnRowDataBound="GridSingleDevs_RowDataBound">
        <Columns>
            <asp:BoundField DataField="vlanId" HeaderText="VLAN ID" />
            <asp:BoundField DataField="vlanName" HeaderText="VLAN Name" />
            <asp:BoundField DataField="vlanType" HeaderText="VLAN Type" />
            <asp:BoundField DataField="vlanPortStatus" HeaderText="VLAN Port Status" />
        </Columns>
    </YYControls:SmartGridView>
</div>
<asp:Image ID="ImgLoading" runat="server" ImageUrl="~/Images/loading.gif" CssClass="Hidden" AlternateText="" />
