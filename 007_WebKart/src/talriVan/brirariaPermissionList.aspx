<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.brirariaPermissionList" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblMsg" runat="server" />
    <br />
    <asp:Label ID="lblChangeMsg" runat="server" ForeColor="Red" />
    <asp:Panel ID="pnlSections" runat="server">
        قسمت:
        <asp:DropDownList ID="ddlSections" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlSections_SelectedIndexChanged" />
    </asp:Panel>
    <asp:CheckBoxList ID="chkPermission" runat="server" DataTextField="permissionName" DataValueField="permissionID" RepeatColumns="2" />
    <asp:CheckBox ID="chkResetAll" runat="server" Text="اعمال به همه پرسنل (حذف دسترسی های اختصاصی)" />
    <telerik:RadGrid ID="grdPersonel" runat="server" Visible="false" AllowMultiRowSelection="true" AutoGenerateColumns="false" OnNeedDataSource="grdPersonel_NeedDataSource">
        <ClientSettings><Selecting AllowRowSelect="true" /></ClientSettings>
        <MasterTableView DataKeyNames="PerNo">
            <Columns>
                <telerik:GridClientSelectColumn UniqueName="Select" />
                <telerik:GridBoundColumn DataField="PERNO" UniqueName="PERNO" HeaderText="شماره پرسنلی" />
                <telerik:GridBoundColumn DataField="person_name" UniqueName="person_name" HeaderText="نام" />
                <telerik:GridBoundColumn DataField="havePermission" UniqueName="havePermission" HeaderText="دسترسی اختصاصی" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <asp:Button ID="btnSetpermission" runat="server" Text="ثبت" OnClick="btnSetpermission_Click" />
</asp:Content>
