<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ContentSearchSelect.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.ContentSearchSelect" %>
<%@ Register TagPrefix="sel" TagName="SearchControl" Src="SearchControl.ascx" %>
<%-- A "+" that opens a list of items to check (with a search over their names); "Manage" adds the checked ones. --%>
<span id="SelItems" runat="server" class="button contentSelItems"><asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, ManagedAPSummaryControl_AddAP %>" /></span>
<div id="ContentSel" class="contentSel Hidden">
    <div id="divLoading" class="Hidden"><asp:Label ID="LabLoad" runat="server" Text="<%$ Resources:Messages, Global_Loading %>" /></div>
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <asp:LinkButton ID="BtnReload" runat="server" CssClass="Hidden" OnClick="BtnReload_Click" />
            <div id="divList">
                <sel:SearchControl ID="SearchContent" runat="server" OnSearch="SearchContent_Search" />
                <asp:CheckBox ID="cbAll" runat="server" AutoPostBack="true" OnCheckedChanged="cbAll_CheckedChanged" />
                <asp:CheckBoxList ID="CkListContent" runat="server" CssClass="contentSelList" OnSelectedIndexChanged="CkListContent_SelectedIndexChanged" OnDataBound="CkListContent_DataBound" />
                <asp:Label ID="lblNoData" runat="server" Text="<%$ Resources:Messages, Global_NoData %>" />
                <div class="dialogButtons">
                    <asp:LinkButton ID="lbtnManage" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_OK %>" OnClick="lbtnManage_Click" />
                </div>
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
</div>
