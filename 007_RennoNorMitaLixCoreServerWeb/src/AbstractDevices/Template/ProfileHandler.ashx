<%@ WebHandler Language="C#" CodeBehind="ProfileHandler.ashx.cs" Class="RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Template.ProfileHandler" %>
