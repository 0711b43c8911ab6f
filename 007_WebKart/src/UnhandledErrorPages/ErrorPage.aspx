<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebKart.UnhandledErrorPages.ErrorPage" %>
<!DOCTYPE html>
<html dir="rtl">
<head runat="server">
    <title>خطا</title>
</head>
<body>
    در پردازش درخواست خطایی رخ داده است.
    <a href="<%= ResolveUrl("~/brirariaLogin.aspx") %>">ورود دوباره</a>
</body>
</html>
