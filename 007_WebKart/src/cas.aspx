<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebKart.cas" %>
<!DOCTYPE html>
<html dir="rtl">
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="Label1" runat="server" />
    </form>
</body>
</html>
