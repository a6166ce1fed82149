<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Portal.aspx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Processing" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body class="plainPage">
    <form id="form1" runat="server">
    </form>
    <script type="text/javascript">
        // Goes on to the page that "page" names under Web/, its own query included (Monitor/DeviceDetail.aspx?did=...).
        location.replace(location.search.replace(/^\?page=/, ''));
    </script>
</body>
</html>
