<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UserLogin.aspx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.UserLogin" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
    <link href="css/site.css" rel="stylesheet" type="text/css" />
</head>
<body class="plainPage">
    <form id="form1" runat="server" defaultbutton="BtnLogin">
    <div class="loginBox">
        <h2><asp:Label ID="LabTitle" runat="server" Text="<%$ Resources:Messages, Site_UserLogin_title %>" /></h2>
        <p>
            <asp:Label ID="LabUserName" runat="server" AssociatedControlID="TxtUserName" Text="<%$ Resources:Messages, UserLogin_UserName %>" />
            <asp:TextBox ID="TxtUserName" runat="server" MaxLength="64" />
        </p>
        <p>
            <asp:Label ID="LabPassword" runat="server" AssociatedControlID="TxtPassword" Text="<%$ Resources:Messages, UserLogin_Password %>" />
            <asp:TextBox ID="TxtPassword" runat="server" TextMode="Password" MaxLength="64" />
        </p>
        <p id="CaptchaRow" runat="server">
            <asp:Label ID="LabCaptcha" runat="server" AssociatedControlID="TxtCaptcha" Text="<%$ Resources:Messages, ForgetPassCaptcha %>" />
            <asp:TextBox ID="TxtCaptcha" runat="server" MaxLength="10" autocomplete="off" />
            <asp:Image ID="ImgCaptcha" runat="server" CssClass="captcha" AlternateText="<%$ Resources:Messages, ForgetPassImageTip %>" />
        </p>
        <p>
            <asp:CheckBox ID="CkbRemember" runat="server" Text="<%$ Resources:Messages, UserLogin_Remember %>" />
        </p>
        <p><asp:Label ID="LabMsg" runat="server" CssClass="loginMsg" /></p>
        <asp:Button ID="BtnLogin" runat="server" CssClass="button" Text="<%$ Resources:Messages, UserLogin_Login %>" OnClick="BtnLogin_Click" />
    </div>
    </form>
</body>
</html>
