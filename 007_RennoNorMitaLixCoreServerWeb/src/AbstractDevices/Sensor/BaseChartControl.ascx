<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="BaseChartControl.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Sensor.BaseChartControl" %>
<div class="chartBox">
    <div id="placeholder" runat="server" class="chartArea"></div>
    <div id="legendDiv" runat="server" class="chartLegend"></div>
    <div id="overviewLegend" runat="server" class="chartLegend"></div>
</div>
