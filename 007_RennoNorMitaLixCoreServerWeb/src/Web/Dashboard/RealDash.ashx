<%@ WebHandler Language="C#" CodeBehind="RealDash.ashx.cs" Class="RennoNor.MitaLix.CoreServerWeb.Web.Dashboard.RealDash" %>
