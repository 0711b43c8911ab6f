<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.PersonelsShow" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Image ID="Image1" runat="server" AlternateText="لیست پرسنل" />
    <table>
        <tr>
            <td>بخش:</td>
            <td><asp:DropDownList ID="ddlSections" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlSections_OnSelectedIndexChanged" /></td>
            <td><asp:Button ID="btnSearchPersonel" runat="server" Text="نمایش" OnClick="btnSearchPersonel_Click" /></td>
        </tr>
    </table>
    <telerik:RadGrid ID="grdPersons" runat="server" DataSourceID="personODS" AllowPaging="true" PageSize="20" AllowSorting="true" AutoGenerateColumns="false"
        OnItemCommand="grdPersonels_ItemCommand" OnSortCommand="grdPersonels_SortCommand" OnPageIndexChanged="grdPersons_OnPageIndexChanged" OnPageSizeChanged="grdPersons_OnPageSizeChanged">
        <ClientSettings EnablePostBackOnRowClick="true"><Selecting AllowRowSelect="true" /></ClientSettings>
        <MasterTableView AllowCustomSorting="true">
            <Columns>
                <telerik:GridBoundColumn DataField="PERNO" UniqueName="perno" HeaderText="شماره پرسنلی" />
                <telerik:GridBoundColumn DataField="PersonName" UniqueName="PersonName" HeaderText="نام" />
                <telerik:GridBoundColumn DataField="SECTION" UniqueName="SECTION" HeaderText="کد بخش" />
                <telerik:GridBoundColumn DataField="SectionName" UniqueName="SectionName" HeaderText="بخش" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <asp:ObjectDataSource ID="personODS" runat="server" TypeName="Briraria.WebKart.Domain.Personels" SelectMethod="GetPersons"
        SelectCountMethod="GetCount" EnablePaging="true" StartRowIndexParameterName="startRecord" MaximumRowsParameterName="maxRecords" />
    <asp:HyperLink ID="hlPrint" runat="server" Text="چاپ" Target="_blank" Visible="false" />
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
</asp:Content>
