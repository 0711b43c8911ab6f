<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebKart.AccessDenied" %>
<!DOCTYPE html>
<html dir="rtl">
<head id="Head1" runat="server">
    <title>عدم دسترسی</title>
</head>
<body>
    <form id="form1" runat="server">
        شما به این صفحه دسترسی ندارید.
        <br />
        <a href="javascript:history.back()">بازگشت</a>
    </form>
</body>
</html>
