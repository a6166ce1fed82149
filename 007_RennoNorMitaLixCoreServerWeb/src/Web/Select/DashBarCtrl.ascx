<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DashBarCtrl.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.DashBarCtrl" %>
<uc:BaseChartControl ID="BarChart" runat="server" />
