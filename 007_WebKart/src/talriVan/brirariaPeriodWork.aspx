<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.brirariaPeriodWork" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblError" runat="server" ForeColor="Red" />
    <table>
        <tr>
            <td>سال:</td>
            <td><asp:DropDownList ID="ddlYears" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlYears_SelectedIndexChanged" /></td>
            <td>دوره:</td>
            <td><asp:DropDownList ID="ddlPeriod" runat="server" DataTextField="PERIOD" DataValueField="PERIOD" /></td>
            <td><asp:Button ID="btnShowPeriodWork" runat="server" Text="نمایش" OnClick="btnShowPeriodWork_Click" /></td>
        </tr>
    </table>
    <asp:Panel ID="pnlPeriodWork" runat="server" Visible="false">
        <table>
            <tr><td>روز کارکرد:</td><td><asp:Label ID="lblRozKarKard" runat="server" /></td></tr>
            <tr><td>ساعت کارکرد:</td><td><asp:Label ID="lblSaatKarkard" runat="server" /></td></tr>
            <tr><td>کسر کار:</td><td><asp:Label ID="lblKasreKar" runat="server" /></td></tr>
            <tr><td>اضافه کار مجاز:</td><td><asp:Label ID="lblEzafekariMozaj" runat="server" /></td></tr>
            <tr><td>ماموریت:</td><td><asp:Label ID="lblMamoriat" runat="server" /></td></tr>
            <tr><td>مرخصی استحقاقی:</td><td><asp:Label ID="lblMorakhasiEstehghaghi" runat="server" /></td></tr>
            <tr><td>مرخصی بدون حقوق:</td><td><asp:Label ID="lblMorakhasiBedoneHoghogh" runat="server" /></td></tr>
        </table>
        <asp:Button ID="btnMahWorkDetail" runat="server" Text="جزئیات کارکرد" OnClick="btnPeriodWorkDetail_Click" />
    </asp:Panel>
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
</asp:Content>
