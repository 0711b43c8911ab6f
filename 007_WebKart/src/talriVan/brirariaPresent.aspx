<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.brirariaPresent" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr>
            <td>تاریخ:</td><td><asp:Label ID="lblTodayDate" runat="server" /></td>
            <td>ساعت:</td><td><asp:Label ID="lblTodayTime" runat="server" /></td>
            <td>بخش:</td>
            <td><asp:DropDownList ID="ddlSections" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlSections_SelectedIndexChanged" /></td>
        </tr>
    </table>
    <telerik:RadGrid ID="grdPresentPersonels" runat="server" AllowSorting="true" AutoGenerateColumns="false" OnSortCommand="grdPresentPersonels_SortCommand">
        <MasterTableView>
            <Columns>
                <telerik:GridBoundColumn DataField="PERNO" UniqueName="PERNO" HeaderText="شماره پرسنلی" />
                <telerik:GridBoundColumn DataField="PersonName" UniqueName="PersonName" HeaderText="نام" />
                <telerik:GridBoundColumn DataField="SectionName" UniqueName="SectionName" HeaderText="بخش" />
                <telerik:GridBoundColumn DataField="PresenceText" UniqueName="PresenceText" HeaderText="وضعیت" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <asp:HyperLink ID="hlPrint" runat="server" Text="چاپ" Target="_blank" Visible="false" />
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
</asp:Content>
