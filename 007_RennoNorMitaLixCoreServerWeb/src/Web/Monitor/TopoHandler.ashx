<%@ WebHandler Language="C#" CodeBehind="TopoHandler.ashx.cs" Class="RennoNor.MitaLix.CoreServerWeb.Web.Monitor.TopoHandler" %>
