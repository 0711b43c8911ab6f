<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.activeDirectory" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblError" runat="server" ForeColor="Red" />
    <table>
        <tr>
            <td>نام دامنه:</td>
            <td>
                <asp:TextBox ID="txtActiveDirectoryName" runat="server" />
                <asp:Button ID="btnSaveActive" runat="server" Text="ثبت" OnClick="btnSaveActive_Click" />
            </td>
        </tr>
        <tr>
            <td>فایل کاربران (شماره پرسنلی;نام کاربری دامنه):</td>
            <td>
                <asp:FileUpload ID="flUploadExcel" runat="server" />
                <asp:Button ID="btnUploadExcel" runat="server" Text="بارگذاری" OnClick="btnUploadExcel_Click" />
            </td>
        </tr>
    </table>
    <telerik:RadGrid ID="grdActiveDirectory" runat="server" AllowPaging="true" PageSize="20" AutoGenerateColumns="false" OnNeedDataSource="grdActiveDirectory_NeedDataSource">
        <MasterTableView>
            <Columns>
                <telerik:GridBoundColumn DataField="PERNO" UniqueName="PERNO" HeaderText="شماره پرسنلی" />
                <telerik:GridBoundColumn DataField="PersonName" UniqueName="PersonName" HeaderText="نام" />
                <telerik:GridBoundColumn DataField="SectionName" UniqueName="SectionName" HeaderText="قسمت" />
                <telerik:GridBoundColumn DataField="DomainLoginName" UniqueName="DomainLoginName" HeaderText="نام کاربری دامنه" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
</asp:Content>
