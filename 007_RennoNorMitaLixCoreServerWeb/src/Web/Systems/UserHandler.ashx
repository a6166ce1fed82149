<%@ WebHandler Language="C#" CodeBehind="UserHandler.ashx.cs" Class="RennoNor.MitaLix.CoreServerWeb.Web.Systems.UserHandler" %>
