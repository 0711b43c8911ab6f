<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.CustomReport" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblError" runat="server" ForeColor="Red" />
    <table>
        <tr>
            <td>سال:</td>
            <td><asp:DropDownList ID="ddlYears" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlYears_SelectedIndexChanged" /></td>
        </tr>
        <tr>
            <td>دوره:</td>
            <td><asp:DropDownList ID="ddlPeriod" runat="server" DataTextField="PERIOD" DataValueField="PERIOD" /></td>
        </tr>
        <tr>
            <td>قسمت:</td>
            <td><asp:DropDownList ID="ddlSections" runat="server" /></td>
        </tr>
    </table>
    <asp:Button ID="btnPdfOutPut" runat="server" Text="خروجی PDF" OnClick="btnPdfOutPut_Click" />
    <asp:Button ID="btnExcelOutPut" runat="server" Text="خروجی Excel" OnClick="btnExcelOutPut_Click" />
</asp:Content>
