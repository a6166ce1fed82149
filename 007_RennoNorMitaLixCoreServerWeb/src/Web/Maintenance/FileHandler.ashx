<%@ WebHandler Language="C#" CodeBehind="FileHandler.ashx.cs" Class="RennoNor.MitaLix.CoreServerWeb.Web.Maintenance.FileHandler" %>
