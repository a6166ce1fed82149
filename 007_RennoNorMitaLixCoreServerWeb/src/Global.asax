<%@ Application Codebehind="Global.asax.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Global" Language="C#" %>
