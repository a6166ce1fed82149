<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ModuleProfileTemplateControl.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Template.ModuleProfileTemplateControl" %>
<div class="moduleProfile">
    <asp:Label ID="lblModuleName" runat="server" />
    <asp:LinkButton ID="btnClear" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Clear %>" />
    <div id="divProfile" runat="server">
        <div id="divDeviceType" runat="server">
            <asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, Global_DHeader_Model %>" />
            <asp:CheckBoxList ID="cblDeviceType" runat="server" RepeatLayout="Flow" />
        </div>
        <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate><div id="divHtml" runat="server"></div></ContentTemplate></asp:UpdatePanel>
        <asp:UpdatePanel ID="UpdatePanel2" runat="server">
            <ContentTemplate>
                <asp:LinkButton ID="btnReload" runat="server" CssClass="Hidden" OnClick="btnReload_Click" />
                <asp:HiddenField ID="hfOids" runat="server" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>
</div>
