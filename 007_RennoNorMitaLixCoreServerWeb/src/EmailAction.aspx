<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="EmailAction.aspx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.EmailAction" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title></title>
    <link href="css/site.css" rel="stylesheet" type="text/css" />
    <script src="lib/jquery/jquery.min.js" type="text/javascript"></script>
    <script src="js/site.js" type="text/javascript"></script>
</head>
<body class="plainPage">
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" EnablePartialRendering="false" />
    <div class="loginBox">
        <div id="alreadyDiv">
            <img id="Img1" runat="server" src="Images/alertInfo.png" alt="" />
            <asp:Label ID="Label34" runat="server" CssClass="title" Text="<%$ Resources:Messages, Site_UserLogin_title %>" />
            <p><asp:Label ID="LabelSuccess" runat="server" /></p>
            <asp:LinkButton ID="LinkButton1" runat="server" CssClass="button" Text="<%$ Resources:Messages, RegisterActivate_goToLogin %>" OnClick="LinkButton1_Click" />
        </div>
        <div id="errorDiv" class="Hidden">
            <asp:Label ID="Label1" runat="server" CssClass="title" Text="<%$ Resources:Messages, Site_Error_title %>" />
            <p><asp:Label ID="alertMsg" runat="server" CssClass="loginMsg" /></p>
            <asp:LinkButton ID="LinkButton2" runat="server" CssClass="button" Text="<%$ Resources:Messages, RegisterActivate_goToLogin %>" OnClick="LinkButton1_Click" />
        </div>
        <div id="resetPassDiv" class="Hidden">
            <asp:UpdatePanel ID="UpdatePanel3" runat="server">
                <ContentTemplate>
                    <asp:Label ID="Label4" runat="server" CssClass="title" Text="<%$ Resources:Messages, ForgetPassTitle %>" />
                    <p>
                        <asp:TextBox ID="TxtPwd" runat="server" TextMode="Password" />
                        <asp:Label ID="validateMsgNewPass" runat="server" CssClass="loginMsg" Visible="false" />
                    </p>
                    <p>
                        <asp:TextBox ID="TxtRepeatPwd" runat="server" TextMode="Password" />
                        <asp:Label ID="validateMsgRepeatPass" runat="server" CssClass="loginMsg" Visible="false" />
                    </p>
                    <asp:LinkButton ID="passSave" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Submit %>" OnClick="passReset_Click" />
                </ContentTemplate>
            </asp:UpdatePanel>
        </div>
        <div id="activeOpenIDDiv" class="Hidden">
            <asp:Label ID="Label2" runat="server" CssClass="title" Text="<%$ Resources:Messages, UserLogin_LoginOpenID %>" />
            <asp:DataList ID="DlistOpenID" runat="server" RepeatDirection="Horizontal" OnItemDataBound="DlistOpenID_ItemDataBound">
                <ItemTemplate>
                    <asp:LinkButton ID="LbtnOpenLink" runat="server" CssClass="button" OnClick="OpenID_Click" />
                </ItemTemplate>
            </asp:DataList>
        </div>
    </div>
    </form>
</body>
</html>
