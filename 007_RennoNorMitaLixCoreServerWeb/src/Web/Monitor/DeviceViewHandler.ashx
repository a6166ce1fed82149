<%@ WebHandler Language="C#" Class="RennoNor.MitaLix.CoreServerWeb.Web.Monitor.DeviceViewHandler" %>
