<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.PortalConfig" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblError" runat="server" ForeColor="Red" />
    <table>
        <tr>
            <td>نام کاربری پورتال:</td>
            <td><asp:TextBox ID="txtPortalUserName" runat="server" /></td>
        </tr>
        <tr>
            <td>کلمه عبور پورتال:</td>
            <td><asp:TextBox ID="txtPortalPassword" runat="server" /></td>
        </tr>
        <tr>
            <td>صفحه اصلی پورتال:</td>
            <td><asp:TextBox ID="txtPortalHomePage" runat="server" /></td>
        </tr>
        <tr>
            <td>صفحه خطای پورتال:</td>
            <td><asp:TextBox ID="txtPortalErrorPage" runat="server" /></td>
        </tr>
        <tr>
            <td>هنگام خروج:</td>
            <td>
                <asp:RadioButtonList ID="rblMode" runat="server">
                    <asp:ListItem Text="نمایش صفحه ورود" Value="1" />
                    <asp:ListItem Text="رفتن به صفحه اصلی پورتال" Value="2" />
                    <asp:ListItem Text="بستن پنجره" Value="3" />
                </asp:RadioButtonList>
            </td>
        </tr>
    </table>
    <asp:Button ID="btnChangeSetting" runat="server" Text="ثبت" OnClick="btnChangeSetting_Click" />
</asp:Content>
