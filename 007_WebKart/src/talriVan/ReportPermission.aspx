<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.ReportPermission" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" />
    <asp:Label ID="lblMsg" runat="server" />
    <br />
    <asp:Label ID="lblChangeMsg" runat="server" ForeColor="Red" />
    <asp:Panel ID="pnlSections" runat="server">
        قسمت:
        <asp:DropDownList ID="ddlSections" runat="server" AutoPostBack="true" OnSelectedIndexChanged="SectionsSelectedIndexChanged" />
    </asp:Panel>
    <asp:Panel ID="Panel2" runat="server">
        حوزه:
        <asp:DropDownList ID="ddlZone" runat="server" DataTextField="val" DataValueField="key" AutoPostBack="true" OnSelectedIndexChanged="ZonesSelectedIndexChanged" />
        <asp:CheckBoxList ID="chkReport" runat="server" DataTextField="val" DataValueField="key" />
    </asp:Panel>
    <telerik:RadGrid ID="grdPersonel" runat="server" Visible="false" AllowMultiRowSelection="true" AutoGenerateColumns="false"
        OnNeedDataSource="PersonelNeedDataSource" OnItemCommand="PersonelItemCommand">
        <ClientSettings EnablePostBackOnRowClick="true"><Selecting AllowRowSelect="true" /></ClientSettings>
        <MasterTableView DataKeyNames="PerNo">
            <Columns>
                <telerik:GridClientSelectColumn UniqueName="Select" />
                <telerik:GridBoundColumn DataField="PerNo" UniqueName="PerNo" HeaderText="شماره پرسنلی" />
                <telerik:GridBoundColumn DataField="PersonName" UniqueName="PersonName" HeaderText="نام" />
                <telerik:GridBoundColumn DataField="HasPermission" UniqueName="HasPermission" HeaderText="دسترسی" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <asp:Button ID="btnSetPermission" runat="server" Text="ثبت دسترسی" OnClick="SetPermissionClick" />
    <asp:Button ID="btnDeletePermission" runat="server" Text="حذف دسترسی" OnClick="DeletePermissionClick" />
</asp:Content>
