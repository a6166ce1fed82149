<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="SensorRealTimeChartControl.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Sensor.SensorRealTimeChartControl" %>
<div id="chartControl" runat="server" class="chartBox">
    <div id="devicePagePlaceholder" runat="server" class="chartArea"></div>
    <div id="devicePageLegendDiv" runat="server" class="chartLegend"></div>
    <div id="devicePageOverviewLegend" runat="server" class="chartLegend"></div>
</div>
