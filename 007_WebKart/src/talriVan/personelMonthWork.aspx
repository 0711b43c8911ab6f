<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.personelMonthWork" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Image ID="Image1" runat="server" AlternateText="کارکرد ماهانه پرسنل" />
    <table>
        <tr>
            <td>بخش:</td>
            <td><asp:DropDownList ID="ddlSections" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlSections_SelectedIndexChanged" /></td>
            <td>سال:</td>
            <td><asp:DropDownList ID="ddlYears" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlYears_SelectedIndexChanged" /></td>
            <td>ماه:</td>
            <td><asp:DropDownList ID="ddlMonth" runat="server" DataTextField="MMONTH" DataValueField="MMONTH" AutoPostBack="true" OnSelectedIndexChanged="ddlPeriod_SelectedIndexChanged" /></td>
            <td><asp:Button ID="btnShowMonthWork" runat="server" Text="نمایش" OnClick="btnShowMonthWork_Click" /></td>
        </tr>
    </table>
    <telerik:RadGrid ID="grdPersonelMonthWork" runat="server" AllowSorting="true" AutoGenerateColumns="false"
        OnItemCommand="grdPersonelMonthWork_ItemCommand" OnSortCommand="grdPersonelMonthWork_SortCommand">
        <ClientSettings EnablePostBackOnRowClick="true"><Selecting AllowRowSelect="true" /></ClientSettings>
        <MasterTableView>
            <Columns>
                <telerik:GridBoundColumn DataField="PERNO" UniqueName="PERNO" HeaderText="شماره پرسنلی" />
                <telerik:GridBoundColumn DataField="personName" UniqueName="personName" HeaderText="نام" />
                <telerik:GridBoundColumn DataField="SECTION" UniqueName="SECTION" HeaderText="بخش" />
                <telerik:GridBoundColumn DataField="DAYSWORKED" UniqueName="DAYSWORKED" HeaderText="روز کارکرد" />
                <telerik:GridBoundColumn DataField="WORKTOTAL" UniqueName="WORKTOTAL" HeaderText="کارکرد" />
                <telerik:GridBoundColumn DataField="EXTRAWORKTOTAL" UniqueName="EXTRAWORKTOTAL" HeaderText="اضافه کار" />
                <telerik:GridBoundColumn DataField="NONWORKTOTAL" UniqueName="NONWORKTOTAL" HeaderText="کسر کار" />
                <telerik:GridBoundColumn DataField="MISSION" UniqueName="MISSION" HeaderText="ماموریت" />
                <telerik:GridBoundColumn DataField="LEAVEOFABSNOPAY" UniqueName="LEAVEOFABSNOPAY" HeaderText="مرخصی بدون حقوق" />
                <telerik:GridBoundColumn DataField="MORKHASILEFT" UniqueName="MORKHASILEFT" HeaderText="مانده مرخصی" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <asp:HyperLink ID="hlPrint" runat="server" Text="چاپ" Target="_blank" Visible="false" />
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
</asp:Content>
