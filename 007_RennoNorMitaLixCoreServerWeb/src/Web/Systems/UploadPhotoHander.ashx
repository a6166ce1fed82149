<%@ WebHandler Language="C#" CodeBehind="UploadPhotoHander.ashx.cs" Class="RennoNor.MitaLix.CoreServerWeb.Web.Systems.UploadPhotoHander" %>
