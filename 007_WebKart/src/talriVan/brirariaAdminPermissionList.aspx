<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.brirariaAdminPermissionList" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblMsg" runat="server" />
    <br />
    <asp:Label ID="lblChangeMsg" runat="server" ForeColor="Red" />
    <asp:CheckBox ID="chkIsManager" runat="server" Text="سرگروه مدیریت" />
    <asp:CheckBoxList ID="chkPermission" runat="server" DataTextField="permissionName" DataValueField="permissionID" RepeatColumns="2" />
    <asp:Button ID="btnSetpermission" runat="server" Text="ثبت" OnClick="btnSetpermission_Click" />
</asp:Content>
