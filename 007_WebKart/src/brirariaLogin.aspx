<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebKart.brirariaLogin" %>
<!DOCTYPE html>
<html dir="rtl">
<head runat="server">
    <title>ورود به سیستم حضور و غیاب تحت وب</title>
</head>
<body>
    <form id="form1" runat="server" defaultbutton="btnLogin">
        <table>
            <tr><td>نام کاربری:</td><td><asp:TextBox ID="txtUserName" runat="server" dir="ltr" /></td></tr>
            <tr><td>رمز عبور:</td><td><asp:TextBox ID="txtPassword" runat="server" TextMode="Password" dir="ltr" /></td></tr>
            <tr><td>کد امنیتی:</td><td><asp:TextBox ID="txtCaptcha" runat="server" dir="ltr" autocomplete="off" /></td></tr>
            <tr><td></td><td><img src="CaptchaHandler.ashx" alt="کد امنیتی" /></td></tr>
        </table>
        <asp:Button ID="btnLogin" runat="server" Text="ورود" OnClick="btnLogin_Click" />
        <br />
        <asp:Label ID="lblMsg" runat="server" ForeColor="Red" />
    </form>
</body>
</html>
