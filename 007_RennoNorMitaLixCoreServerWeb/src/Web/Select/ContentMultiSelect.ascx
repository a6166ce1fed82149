<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ContentMultiSelect.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.ContentMultiSelect" %>
<%@ Register TagPrefix="sel" TagName="SearchControl" Src="~/Web/Select/SearchControl.ascx" %>
<div class="multiSelect">
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <asp:LinkButton ID="BtnReload" runat="server" CssClass="Hidden" OnClick="BtnReload_Click" />
            <div id="ContentSel" class="multiSelPop Hidden">
                <sel:SearchControl ID="SearchContent" runat="server" OnSearch="SearchContent_Search" />
                <asp:CheckBox ID="cbAll" runat="server" Text="<%$ Resources:Messages, Global_Status_All %>" onclick="checkAllIn(this,'ContentSel');" />
                <asp:CheckBoxList ID="CkListContent" runat="server" RepeatLayout="Flow" CssClass="multiSelList" />
                <asp:LinkButton ID="LbtnAddContent" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_OK %>" OnClick="LbtnAddContent_Click" />
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <span id="SelItems" runat="server" class="multiSelItems" title="+">+</span>
    <asp:UpdatePanel ID="UpdatePanel3" runat="server">
        <ContentTemplate>
            <asp:DataList ID="DListContent" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal" CssClass="multiSelChosen"
                OnItemCommand="DListContent_ItemCommand" OnItemDataBound="DListContent_ItemBound">
                <ItemTemplate><span class="chosenItem"><asp:Label ID="LabName" runat="server" /><asp:LinkButton ID="LbtnDel" runat="server" CommandName="del" CommandArgument='<%# Eval("Key") %>' Text="x" /></span></ItemTemplate>
            </asp:DataList>
        </ContentTemplate>
    </asp:UpdatePanel>
</div>
