<%@ WebHandler Language="C#" CodeBehind="SensorSettingHandler.ashx.cs" Class="RennoNor.MitaLix.CoreServerWeb.Web.Systems.SensorSettingHandler" %>
