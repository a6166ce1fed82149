<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ExportToCsv.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.ExportToCsv" %>
<span id="CtrlHidVal" runat="server" class="exportCsv">
    <span id="hidVal" runat="server" class="Hidden"></span>
    <input type="hidden" id="hidData" runat="server" />
    <asp:HiddenField ID="HidDataString" runat="server" />
    <asp:HiddenField ID="HidNameString" runat="server" />
    <asp:LinkButton ID="LbtnExport" runat="server" CssClass="button" Text="<%$ Resources:Messages, Export_Export %>" OnClick="LbtnExport_Click"
        OnClientClick="this.parentNode.querySelector('input[id$=HidDataString]').value = this.parentNode.querySelector('input[id$=hidData]').value;" />
</span>
