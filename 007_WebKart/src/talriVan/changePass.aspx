<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.changePass" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblError" runat="server" ForeColor="Red" />
    <table>
        <tr>
            <td>کلمه عبور فعلی:</td>
            <td><input type="password" name="encryptedOldPass" /></td>
        </tr>
        <tr>
            <td>کلمه عبور جدید:</td>
            <td><input type="password" name="encryptedNewPass" /></td>
        </tr>
    </table>
    <asp:Button ID="btnChangePass" runat="server" Text="تغییر کلمه عبور" OnClick="btnChangePass_Click1" />
    <asp:Button ID="btnCancle" runat="server" Text="انصراف" OnClick="btnCancle_Click" />
</asp:Content>
