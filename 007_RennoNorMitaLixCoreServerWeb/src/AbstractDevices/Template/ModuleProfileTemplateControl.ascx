<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ModuleProfileTemplateControl.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Template.ModuleProfileTemplateControl" %>
<div id="divProfile" runat="server" class="profileTemplate">
    <asp:Label ID="lblModuleName" runat="server" CssClass="moduleName" />
    <asp:LinkButton ID="btnClear" runat="server" CssClass="button Hidden" />
    <div id="divDeviceType" runat="server">
        <asp:Label ID="Label1" runat="server" />
        <asp:CheckBoxList ID="cblDeviceType" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow" />
    </div>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional">
        <ContentTemplate>
            <div id="divHtml" runat="server" class="profileHtml"></div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdatePanel2" runat="server" UpdateMode="Conditional">
        <ContentTemplate>
            <asp:LinkButton ID="btnReload" runat="server" CssClass="Hidden" OnClick="btnReload_Click" />
            <asp:HiddenField ID="hfOids" runat="server" />
            <asp:Image ID="Image1" runat="server" ImageUrl="~/Images/loading.gif" CssClass="Hidden" AlternateText="" />
            <asp:Label ID="lblIPStatus" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</div>
