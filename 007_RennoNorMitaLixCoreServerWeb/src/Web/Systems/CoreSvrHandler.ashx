<%@ WebHandler Language="C#" CodeBehind="CoreSvrHandler.ashx.cs" Class="RennoNor.MitaLix.CoreServerWeb.Web.Systems.CoreSvrHandler" %>
