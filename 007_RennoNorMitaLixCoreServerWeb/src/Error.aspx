<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Error.aspx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Error" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
    <link href="css/site.css" rel="stylesheet" type="text/css" />
</head>
<body class="plainPage">
    <form id="form1" runat="server">
    <div class="errorBox">
        <h2><asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, Site_Error_title %>" /></h2>
        <p>
            <asp:Label ID="Label2" runat="server" Text="<%$ Resources:Messages, Error_error1 %>" /><br />
            <asp:Label ID="Label3" runat="server" Text="<%$ Resources:Messages, Error_error2 %>" /><br />
            <asp:Label ID="Label4" runat="server" Text="<%$ Resources:Messages, Error_error3 %>" /><br />
            <asp:Label ID="Label5" runat="server" Text="<%$ Resources:Messages, Error_error4 %>" />
        </p>
        <div class="errorDetail"><asp:Label ID="LabError" runat="server" /></div>
        <asp:HyperLink ID="errorBack" runat="server" NavigateUrl="~/UserLogin.aspx" Text="<%$ Resources:Messages, Error_error5 %>" />
    </div>
    </form>
</body>
</html>
