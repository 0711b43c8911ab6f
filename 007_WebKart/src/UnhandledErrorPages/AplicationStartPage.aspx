<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebKart.UnhandledErrorPages.ApplicationStartPage" %>
<!DOCTYPE html>
<html dir="rtl">
<head runat="server">
    <title>خطا</title>
</head>
<body>
    سیستم در حال راه اندازی است یا در راه اندازی آن خطایی رخ داده است. لطفا دقایقی دیگر دوباره تلاش کنید.
</body>
</html>
