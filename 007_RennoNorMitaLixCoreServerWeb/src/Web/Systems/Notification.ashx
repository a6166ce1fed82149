<%@ WebHandler Language="C#" CodeBehind="Notification.ashx.cs" Class="RennoNor.MitaLix.CoreServerWeb.Web.Systems.Notification" %>
