<%@ WebHandler Language="C#" CodeBehind="Ping.ashx.cs" Class="RennoNor.MitaLix.CoreServerWeb.Web.Monitor.PingHelper" %>
