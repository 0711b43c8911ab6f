<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.CustomReports" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="pnlSections" runat="server" Visible="false">
        <asp:RadioButtonList ID="rdbSelectType" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="rdbSelectType_OnSelectedIndexChanged">
            <asp:ListItem Text="همه پرسنل" Value="0" Selected="True" />
            <asp:ListItem Text="پرسنل قسمت" Value="1" />
        </asp:RadioButtonList>
        <asp:DropDownList ID="ddlSections" runat="server" Visible="false" Enabled="false" />
    </asp:Panel>
    <table>
        <tr>
            <td>حوزه:</td>
            <td><asp:DropDownList ID="ddlZone" runat="server" DataTextField="Name" DataValueField="Id" AutoPostBack="true" OnSelectedIndexChanged="ZoneSelectedIndexChanged" /></td>
        </tr>
        <tr>
            <td>گزارش:</td>
            <td><asp:DropDownList ID="ddlReports" runat="server" DataTextField="Value" DataValueField="Key" AutoPostBack="true" OnSelectedIndexChanged="ReportsSelectedIndexChanged" /></td>
        </tr>
    </table>
    <asp:Label ID="LblMessage" runat="server" ForeColor="Red" />
    <asp:Panel ID="panelFilter" runat="server">
        <asp:Table ID="tblFilter" runat="server" />
    </asp:Panel>
    <asp:Button ID="btnReport" runat="server" Text="نمایش گزارش" Visible="false" OnClick="GetReportClick" />
</asp:Content>
