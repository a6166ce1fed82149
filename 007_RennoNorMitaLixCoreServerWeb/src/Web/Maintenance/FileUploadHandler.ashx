<%@ WebHandler Language="C#" CodeBehind="FileUploadHandler.ashx.cs" Class="RennoNor.MitaLix.CoreServerWeb.Web.Maintenance.FileUploadHandler" %>
