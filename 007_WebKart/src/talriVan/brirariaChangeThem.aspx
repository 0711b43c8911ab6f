<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.brirariaChangeThem" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblError" runat="server" ForeColor="Red" />
    <table>
        <tr>
            <td>قالب:</td>
            <td>
                <asp:DropDownList ID="ddlThemList" runat="server">
                    <asp:ListItem Text="اصلی" Value="1" />
                    <asp:ListItem Text="سبز" Value="2" />
                    <asp:ListItem Text="نارنجی" Value="3" />
                </asp:DropDownList>
            </td>
        </tr>
        <tr>
            <td>نوع ورود:</td>
            <td>
                <asp:RadioButtonList ID="rblLoginType" runat="server">
                    <asp:ListItem Text="نام کاربری و کلمه عبور" Value="0" />
                    <asp:ListItem Text="حساب کاربری دامنه" Value="1" />
                </asp:RadioButtonList>
            </td>
        </tr>
    </table>
    <asp:Button ID="btnChangeThem" runat="server" Text="ثبت" OnClick="btnChangeThem_Click" />
</asp:Content>
