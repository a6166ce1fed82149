<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ConnectedMacView.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.ConnectedMacView" %>
<%@ Register TagPrefix="sel" TagName="SearchControl" Src="SearchControl.ascx" %>
<%-- The MACs connected to a port (the MAC locator's pop-up), searchable. --%>
<sel:SearchControl ID="SearchCtrlSingleDev" runat="server" OnSearch="SingleDev_Search" />
<div id="connectedMacDataWrap" runat="server" class="popupGridWrap">
    <YYControls:SmartGridView ID="gvList" runat="server" CssClass="grid popupGrid" AutoGenerateColumns="false" ShowHeaderWhenEmpty="true"
        OnRowDataBound="GridSingleDevs_RowDataBound">
        <Columns>
            <asp:BoundField DataField="mac" HeaderText="<%$ Resources:Messages, Global_DHeader_MAC %>" />
        </Columns>
    </YYControls:SmartGridView>
</div>
<asp:Image ID="ImgLoading" runat="server" ImageUrl="~/Images/loading.gif" CssClass="Hidden" AlternateText="" />
