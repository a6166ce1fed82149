<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ModuleProfileTemplateControl.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Template.ModuleProfileTemplateControl" %>
<%-- A profile module's editor: TemplateHandler puts ~/template/html/{module}.htm into divHtml and fills it from the profile XML (initPage, showData). --%>
<div class="moduleProfile">
    <asp:Label ID="lblModuleName" runat="server" CssClass="sectionTitle" />
    <asp:LinkButton ID="btnClear" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Reset %>" />
    <div id="divProfile" runat="server">
        <div id="divDeviceType" runat="server" class="deviceTypes">
            <asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, Global_DHeader_Model %>" />
            <asp:CheckBoxList ID="cblDeviceType" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow" />
        </div>
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <div id="divHtml" runat="server" class="profileHtml"></div>
            </ContentTemplate>
        </asp:UpdatePanel>
        <asp:UpdatePanel ID="UpdatePanel2" runat="server">
            <ContentTemplate>
                <asp:LinkButton ID="btnReload" runat="server" CssClass="Hidden" OnClick="btnReload_Click" />
                <asp:HiddenField ID="hfOids" runat="server" />
                <asp:Image ID="Image1" runat="server" ImageUrl="~/Images/loading.gif" CssClass="Hidden" />
                <asp:Label ID="lblIPStatus" runat="server" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>
</div>
