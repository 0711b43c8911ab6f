<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.resetPass" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblError" runat="server" ForeColor="Red" />
    <table>
        <tr>
            <td>پرسنل:</td>
            <td><telerik:RadComboBox ID="ddlPersons" runat="server" DataTextField="PersonName" DataValueField="PERNO" /></td>
        </tr>
        <tr>
            <td>یا شماره پرسنلی:</td>
            <td><asp:TextBox ID="txtPerno" runat="server" /></td>
        </tr>
        <tr>
            <td>کلمه عبور جدید:</td>
            <td>
                <input type="password" name="encryptedNewPass" />
                <input type="hidden" id="changePassClicked" name="changePassClicked" value="false" />
                <asp:Button ID="btnChangePass" runat="server" Text="تغییر کلمه عبور" OnClientClick="document.getElementById('changePassClicked').value='true';" />
            </td>
        </tr>
    </table>
    <asp:Button ID="btnResetPassWord" runat="server" Text="بازنشانی کلمه عبور" OnClick="btnResetPassWord_Click" />
    <asp:Button ID="btnActive" runat="server" Text="فعال سازی" OnClick="btnActive_Click" />
    <asp:Button ID="btnDeActive" runat="server" Text="غیر فعال سازی" OnClick="btnDeActive_Click" />
</asp:Content>
