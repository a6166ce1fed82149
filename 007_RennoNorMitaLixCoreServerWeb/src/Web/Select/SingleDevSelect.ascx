<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="TaskExecuteSettingsControl.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.SingleDevSelect" %>
<%@ Register TagPrefix="sel" TagName="SearchControl" Src="~/Web/Select/SearchControl.ascx" %>
<%-- One device out of a list (name, IP, model searchable): the radio's device id goes to HFSelectedDevId, then LbtnRadioEvt is clicked. --%>
<div class="singleDevSelect">
    <sel:SearchControl ID="SearchCtrlSingleDev" runat="server" OnSearch="SingleDev_Search" />
    <div id="selectDevDataWrap" runat="server" class="dashGrid selectDevData">
        <YYControls:SmartGridView ID="GridSingleDevs" runat="server" CssClass="grid" ShowHeaderWhenEmpty="true" AutoGenerateColumns="false" OnRowDataBound="GridSingleDevs_RowDataBound">
            <Columns>
                <asp:TemplateField><ItemTemplate><input type="radio" name="singleDev" class="singleDevRadio" value="<%# Eval("_id") %>" onclick="chooseSingleDev(this);" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DeviceName %>"><ItemTemplate><asp:HyperLink ID="LinkToDevInfo" runat="server" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>"><ItemTemplate><asp:HyperLink ID="LinkToDevWeb" runat="server" /></ItemTemplate></asp:TemplateField>
                <asp:BoundField HeaderText="<%$ Resources:Messages, Global_DHeader_Model %>" />
            </Columns>
        </YYControls:SmartGridView>
    </div>
    <asp:HiddenField ID="HFSelectedDevId" runat="server" />
    <asp:LinkButton ID="LbtnRadioEvt" runat="server" CssClass="Hidden radioEvt" />
</div>
