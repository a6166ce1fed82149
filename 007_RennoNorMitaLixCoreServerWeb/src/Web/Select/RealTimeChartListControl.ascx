<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="RealTimeChartListControl.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.RealTimeChartListControl" %>
<%@ Register TagPrefix="uc" TagName="SensorRealTimeChartControl" Src="~/AbstractDevices/Sensor/SensorRealTimeChartControl.ascx" %>
<asp:Repeater ID="DataListChart" runat="server" OnItemDataBound="DataListChart_ItemDataBound">
    <ItemTemplate>
        <asp:Panel ID="pnlRealChart" runat="server" CssClass="infoPart">
            <asp:Label ID="lblChartTitle" runat="server" CssClass="partTitle" />
            <asp:Label ID="lblNoData" runat="server" Text="<%$ Resources:Messages, Global_NoData %>" Visible="false" />
            <asp:Label ID="lblNoSensor" runat="server" Text="<%$ Resources:Messages, Global_NoSupport %>" Visible="false" />
            <uc:SensorRealTimeChartControl ID="SensorRealTimeChartControl1" runat="server" />
        </asp:Panel>
    </ItemTemplate>
</asp:Repeater>
