<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.AddPatern" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblPatternId" runat="server" Visible="false" />
    نام روند:
    <asp:TextBox ID="txtPaternName" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtPaternName" ErrorMessage="*" Display="Dynamic" />
    <asp:Button ID="btnAddPatern" runat="server" Text="ثبت روند" OnClick="btnAddPatern_Click" />
    <asp:Button ID="btnEditPattern" runat="server" Text="ویرایش" Visible="false" OnClick="btnEditPattern_Click" />
    <asp:Button ID="btnDeletePattern" runat="server" Text="حذف" Visible="false" OnClick="btnDeletePattern_Click" />
    <asp:Button ID="btnPermission" runat="server" Text="مجوزهای روند" Visible="false" OnClick="btnPermission_Click" />
    <telerik:RadGrid ID="grdPatterns" runat="server" AllowSorting="true" AutoGenerateColumns="false" OnItemCommand="grdPatterns_ItemCommand" OnSortCommand="grdPatterns_SortCommand">
        <ClientSettings EnablePostBackOnRowClick="true"><Selecting AllowRowSelect="true" /></ClientSettings>
        <MasterTableView>
            <Columns>
                <telerik:GridBoundColumn DataField="PatternId" UniqueName="PatternId" HeaderText="کد" />
                <telerik:GridBoundColumn DataField="PatternName" UniqueName="PatternName" HeaderText="نام روند" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
</asp:Content>
