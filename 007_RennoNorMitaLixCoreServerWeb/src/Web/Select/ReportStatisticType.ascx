<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ReportStatisticType.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.ReportStatisticType" %>
<table class="formTable">
    <tr id="trStatistic" runat="server">
        <td><asp:Label ID="Label7" runat="server" Text="<%$ Resources:Messages, TaskView_function %>" /></td>
        <td>
            <asp:UpdatePanel ID="UpdatePanel" runat="server">
                <ContentTemplate><asp:CheckBoxList ID="chbStsTypeList" runat="server" AutoPostBack="true" OnSelectedIndexChanged="chbStsTypeList_SelectedIndexChanged" RepeatLayout="Flow" CssClass="statisticTypes" /></ContentTemplate>
            </asp:UpdatePanel>
        </td>
    </tr>
</table>
