<%@ WebHandler Language="C#" CodeBehind="ProbeHandler.ashx.cs" Class="RennoNor.MitaLix.CoreServerWeb.Web.Systems.ProbeHandler" %>
