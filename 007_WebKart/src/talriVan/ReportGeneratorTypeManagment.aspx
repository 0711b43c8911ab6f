<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.ReportGeneratorTypeManagment" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:DataList ID="dtlReports" runat="server">
        <ItemTemplate>
            <asp:Label ID="lblId" runat="server" Text='<%# Eval("Id") %>' />
            <asp:Label ID="lblName" runat="server" Text='<%# Eval("ReportName") %>' />
            <asp:RadioButtonList ID="RadioButtonList2" runat="server" RepeatDirection="Horizontal">
                <asp:ListItem Text="پرسنل" Value="1" />
                <asp:ListItem Text="مدیران" Value="2" />
            </asp:RadioButtonList>
        </ItemTemplate>
    </asp:DataList>
    <asp:Button ID="btnSave" runat="server" Text="ثبت" OnClick="btnSave_Click" />
</asp:Content>
