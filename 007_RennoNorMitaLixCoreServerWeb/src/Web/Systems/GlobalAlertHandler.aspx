<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GlobalAlertHandler.aspx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Systems.GlobalAlertHandler" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
    <link href="../../css/site.css" rel="stylesheet" type="text/css" />
    <script src="../../lib/jquery/jquery.min.js" type="text/javascript"></script>
    <script src="../../js/site.js" type="text/javascript"></script>
</head>
<body class="plainPage">
    <form id="form1" runat="server">
    <div class="errorBox">
        <p><asp:Label ID="LabMsg" runat="server" /></p>
        <asp:LinkButton ID="LbtnSure" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Sure %>" OnClientClick="location.href='../../UserLogin.aspx';return false;" />
        <asp:LinkButton ID="LbtnCancel" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Cancel %>" OnClientClick="history.back();return false;" />
    </div>
    </form>
</body>
</html>
