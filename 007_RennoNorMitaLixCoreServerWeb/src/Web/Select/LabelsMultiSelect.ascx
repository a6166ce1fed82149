<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="LabelsMultiSelect.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.LabelsMultiSelect" %>
<%@ Register TagPrefix="sel" TagName="SearchControl" Src="~/Web/Select/SearchControl.ascx" %>
<div class="multiSelect">
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <asp:LinkButton ID="BtnReloadLabels" runat="server" CssClass="Hidden" OnClick="BtnReload_Click" />
            <div id="LabelContentSel" class="multiSelPop Hidden">
                <sel:SearchControl ID="SearchContent1" runat="server" OnSearch="SearchContent_Search" />
                <asp:CheckBox ID="cbAllLabel" runat="server" Text="<%$ Resources:Messages, Global_Status_All %>" onclick="checkAllIn(this,'LabelContentSel');" />
                <asp:CheckBoxList ID="CkListLabel" runat="server" RepeatLayout="Flow" CssClass="multiSelList" />
                <asp:LinkButton ID="LbtnAddLabel" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_OK %>" OnClick="LbtnAddContent_Click" />
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <span id="LabelSelItems" runat="server" class="multiSelItems" title="+">+</span>
    <asp:UpdatePanel ID="UpdatePanel3" runat="server">
        <ContentTemplate>
            <asp:DataList ID="DListLabel" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal" CssClass="multiSelChosen"
                OnItemCommand="DListLabel_ItemCommand" OnItemDataBound="DListContent_ItemBound">
                <ItemTemplate><span class="chosenItem"><asp:Label ID="LabName" runat="server" /><asp:LinkButton ID="LbtnDel" runat="server" CommandName="del" CommandArgument='<%# Eval("Key") %>' Text="x" /></span></ItemTemplate>
            </asp:DataList>
        </ContentTemplate>
    </asp:UpdatePanel>
</div>
