<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebKart.talriVan.lockError" %>
<!DOCTYPE html>
<html dir="rtl">
<head runat="server">
    <title>خطای قفل</title>
</head>
<body>
    <form id="form1" runat="server">
        قفل نرم افزار معتبر نیست یا در دسترس نمی باشد. لطفا با مدیر سیستم تماس بگیرید.
    </form>
</body>
</html>
