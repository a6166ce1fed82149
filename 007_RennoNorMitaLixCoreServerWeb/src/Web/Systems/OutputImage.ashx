<%@ WebHandler Language="C#" CodeBehind="OutputImage.ashx.cs" Class="RennoNor.MitaLix.CoreServerWeb.Web.Systems.OutputImage" %>
