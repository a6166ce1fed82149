<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="TaskExecuteSettingsControl.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.SingleDevSelect" %>
<%@ Register TagPrefix="sel" TagName="SearchControl" Src="~/Web/Select/SearchControl.ascx" %>
<sel:SearchControl ID="SearchCtrlSingleDev" runat="server" OnSearch="SingleDev_Search" />
<div id="selectDevDataWrap" runat="server" class="singleDevGrid">
    <YYControls:SmartGridView ID="GridSingleDevs" runat="server" CssClass="grid" ShowHeaderWhenEmpty="true" AutoGenerateColumns="false" DataKeyNames="_id" OnRowDataBound="GridSingleDevs_RowDataBound">
        <Columns>
            <asp:TemplateField>
                <ItemTemplate><input type="radio" name="singleDev" value='<%# Eval("_id") %>' onclick="chooseSingleDev(this)" /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_SysName %>">
                <ItemTemplate><asp:HyperLink ID="LinkToDevWeb" runat="server" /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>">
                <ItemTemplate><asp:HyperLink ID="LinkToDevInfo" runat="server" /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_Model %>" />
        </Columns>
    </YYControls:SmartGridView>
</div>
<asp:HiddenField ID="HFSelectedDevId" runat="server" />
<asp:LinkButton ID="LbtnRadioEvt" runat="server" CssClass="Hidden" />
