<%@ WebHandler Language="C#" CodeBehind="ReportHandler.ashx.cs" Class="RennoNor.MitaLix.CoreServerWeb.Web.Select.ReportHandler" %>
