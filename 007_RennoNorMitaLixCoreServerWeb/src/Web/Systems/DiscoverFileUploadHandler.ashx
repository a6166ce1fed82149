<%@ WebHandler Language="C#" Class="RennoNor.MitaLix.CoreServerWeb.Web.Systems.DiscoverFileUploadHandler" %>
