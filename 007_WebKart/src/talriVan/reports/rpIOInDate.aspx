<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebKart.talriVan.reports.rpIOInDate" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <sti:StiWebViewer ID="StiWebViewer1" runat="server" />
    </form>
</body>
</html>
