<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="InitializeSystem.aspx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.InitializeSystem" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
    <link href="css/site.css" rel="stylesheet" type="text/css" />
    <script src="js/site.js" type="text/javascript"></script>
</head>
<body class="plainPage">
    <form id="form1" runat="server">
    <div class="loginBox">
        <h2><asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, CoreLicenseMgr_ResetTitle %>" /></h2>
        <div id="resetStep">
            <p><asp:Label ID="Label2" runat="server" Text="<%$ Resources:Messages, CoreLicenseMgr_ResetMsg %>" /></p>
            <p><asp:Label ID="Label3" runat="server" Text="<%$ Resources:Messages, CoreLicenseMgr_ResetMsg1 %>" /></p>
            <p><asp:Label ID="Label4" runat="server" Text="<%$ Resources:Messages, CoreLicenseMgr_ResetMsg2 %>" /></p>
            <asp:LinkButton ID="LinkButton1" runat="server" CssClass="Hidden" OnClientClick="return false;" />
            <asp:LinkButton ID="LbtnResetSys" runat="server" CssClass="button" Text="<%$ Resources:Messages, ResetSystem %>" OnClientClick="showConfirm();return false;" />
            <asp:LinkButton ID="LbtnLogout" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Logout %>" OnClientClick="coreSvr('logout', function () { location.href = 'UserLogin.aspx'; });return false;" />
        </div>
        <div id="waitStep" class="Hidden">
            <asp:Image ID="ImgWait" runat="server" ImageUrl="~/Images/loading.gif" AlternateText="" />
            <asp:Label ID="Label5" runat="server" Text="<%$ Resources:Messages, CoreLicenseMgr_ResetWait %>" />
        </div>
        <div id="doneStep" class="Hidden">
            <p><asp:Label ID="Label6" runat="server" Text="<%$ Resources:Messages, CoreLicenseMgr_ResetTrue %>" /></p>
            <asp:HyperLink ID="HyperLink1" runat="server" CssClass="button" NavigateUrl="~/UserLogin.aspx" Text="<%$ Resources:Messages, CoreLicenseMgr_toLogin %>" />
        </div>
        <div id="failStep" class="Hidden">
            <p><asp:Label ID="Label7" runat="server" Text="<%$ Resources:Messages, CoreLicenseMgr_ResetFalse %>" /></p>
            <asp:LinkButton ID="LinkButton2" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Back %>" OnClientClick="location.reload();return false;" />
        </div>
    </div>
    <div id="confirmBox" class="dialog Hidden">
        <asp:Label ID="LabMsg" runat="server" Text="<%$ Resources:Messages, CoreLicenseMgr_ResetMsg %>" />
        <asp:LinkButton ID="LbtnSure" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Sure %>" OnClientClick="resetCore();return false;" />
        <asp:LinkButton ID="LbtnCancel" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Cancel %>" OnClientClick="closeDialog('confirmBox');return false;" />
    </div>
    <div id="loadingBox" class="dialog Hidden">
        <asp:Image ID="ImgLoading" runat="server" ImageUrl="~/Images/loading.gif" AlternateText="" />
        <asp:Label ID="LabLoad" runat="server" Text="<%$ Resources:Messages, Global_Loading %>" />
    </div>
    </form>
    <script type="text/javascript">
        // The reset runs in Web/Systems/CoreSvrHandler.ashx (method=reset answers success once the core runs again).
        function coreSvr(method, done) {
            var request = new XMLHttpRequest();
            request.open('GET', 'Web/Systems/CoreSvrHandler.ashx?method=' + method + '&t=' + Date.now());
            request.onload = function () { done(request.responseText); };
            request.onerror = function () { done(''); };
            request.send();
        }
        function showStep(id) {
            ['resetStep', 'waitStep', 'doneStep', 'failStep'].forEach(function (step) {
                document.getElementById(step).classList.toggle('Hidden', step !== id);
            });
        }
        function showConfirm() {
            document.getElementById('confirmBox').classList.remove('Hidden');
        }
        function resetCore() {
            closeDialog('confirmBox');
            showStep('waitStep');
            coreSvr('reset', function (answer) {
                showStep(answer === 'success' ? 'doneStep' : 'failStep');
            });
        }
    </script>
</body>
</html>
