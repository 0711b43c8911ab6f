<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.adminDefault" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    تاریخ انتشار: <asp:Label ID="lblRealeaseDate" runat="server" />
    <asp:Panel ID="expirePanel" runat="server">
        <asp:Label ID="lblExpire" runat="server" ForeColor="Red" />
    </asp:Panel>
    <asp:Panel ID="pnlMessages" runat="server">
        پیام های خوانده نشده:
        <asp:GridView ID="grdMessages" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField DataField="Subject" HeaderText="موضوع" />
                <asp:BoundField DataField="SentDate" HeaderText="تاریخ ارسال" />
            </Columns>
        </asp:GridView>
    </asp:Panel>
</asp:Content>
