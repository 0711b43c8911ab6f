<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.brirariaKartabl" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="mgnPanel" runat="server">
        تعداد پرسنل با غیبت متوالی <asp:Label ID="lblMotavali" runat="server" /> روز یا متناوب <asp:Label ID="lblMotanaveb" runat="server" /> روز:
        <asp:Label ID="lblCountAbsentePerson" runat="server" />
        <asp:HyperLink ID="hlAbsentInCondition" runat="server" NavigateUrl="~/talriVan/AbsentInCondition.aspx" Text="مشاهده" />
    </asp:Panel>
</asp:Content>
