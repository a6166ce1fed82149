<%@ WebHandler Language="C#" CodeBehind="CustomizedDash.ashx.cs" Class="RennoNor.MitaLix.CoreServerWeb.Web.Dashboard.CustomizedDash" %>
