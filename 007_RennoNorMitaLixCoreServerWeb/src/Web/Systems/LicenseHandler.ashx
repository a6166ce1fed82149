<%@ WebHandler Language="C#" CodeBehind="LicenseHandler.ashx.cs" Class="RennoNor.MitaLix.CoreServerWeb.Web.Systems.LicenseHandler" %>
