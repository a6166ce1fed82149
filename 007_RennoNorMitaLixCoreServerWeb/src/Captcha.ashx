<%@ WebHandler Language="C#" CodeBehind="Captcha.ashx.cs" Class="RennoNor.MitaLix.CoreServerWeb.Captcha" %>
