<%@ WebHandler Language="C#" CodeBehind="MasterHandler.ashx.cs" Class="RennoNor.MitaLix.CoreServerWeb.Master.MasterHandler" %>
