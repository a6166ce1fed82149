<%@ WebHandler Language="C#" CodeBehind="MonitorLogsHandler.ashx.cs" Class="RennoNor.MitaLix.CoreServerWeb.Web.Monitor.MonitorLogsHandler" %>
