<%@ WebHandler Language="C#" CodeBehind="TaskHandler.ashx.cs" Class="RennoNor.MitaLix.CoreServerWeb.Web.Select.TaskHandler" %>
