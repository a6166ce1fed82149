<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="CommonDashboard1.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.CommonDashboard1" %>
<uc:BaseChartControl ID="BaseChartControl1" runat="server" ChartType="Pie" />
<asp:Label ID="LblNoData" runat="server" CssClass="noData" Visible="false" Text="<%$ Resources:Messages, Global_NoData %>" />
<asp:Label ID="lblNoDataS" runat="server" CssClass="noData" Visible="false" />
