<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.SpecificExtraWorkList" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Image ID="Image1" runat="server" AlternateText="اضافه کار ویژه" />
    <asp:Label ID="lblError" runat="server" ForeColor="Red" />
    <table>
        <tr>
            <td>دوره:</td>
            <td>
                <asp:DropDownList ID="ddlPeriods" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPeriods_SelectedIndexChanged">
                    <asp:ListItem Value="0" Text="همه" />
                    <asp:ListItem Value="1" Text="دوره 1" />
                    <asp:ListItem Value="2" Text="دوره 2" />
                    <asp:ListItem Value="3" Text="دوره 3" />
                    <asp:ListItem Value="4" Text="دوره 4" />
                    <asp:ListItem Value="5" Text="دوره 5" />
                    <asp:ListItem Value="6" Text="دوره 6" />
                    <asp:ListItem Value="7" Text="دوره 7" />
                    <asp:ListItem Value="8" Text="دوره 8" />
                    <asp:ListItem Value="9" Text="دوره 9" />
                    <asp:ListItem Value="10" Text="دوره 10" />
                    <asp:ListItem Value="11" Text="دوره 11" />
                    <asp:ListItem Value="12" Text="دوره 12" />
                </asp:DropDownList>
            </td>
            <td>وضعیت:</td>
            <td>
                <asp:DropDownList ID="ddlSerachKind" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlSerachKind_SelectedIndexChanged">
                    <asp:ListItem Value="1" Text="در جریان" />
                    <asp:ListItem Value="2" Text="تائید نهایی" />
                    <asp:ListItem Value="3" Text="رد شده" />
                    <asp:ListItem Value="4" Text="برگشت خورده" />
                    <asp:ListItem Value="7" Text="در حالت تعلیق" />
                    <asp:ListItem Value="5" Text="همه" />
                </asp:DropDownList>
            </td>
            <td><asp:Button ID="btnSearchRequest" runat="server" Text="جستجو" OnClick="btnSearchRequest_Click" /></td>
        </tr>
    </table>
    <telerik:RadGrid ID="grdSpecificExtraWorkList" runat="server" DataSourceID="SpecificExtraWorkODS" AllowPaging="true" PageSize="20" AllowSorting="true" AutoGenerateColumns="false"
        OnItemCommand="GridItemCommand" OnSortCommand="GridSortCommand" OnPageIndexChanged="GridOnPageIndexChanged" OnPageSizeChanged="GridOnPageSizeChanged">
        <ClientSettings EnablePostBackOnRowClick="true"><Selecting AllowRowSelect="true" /></ClientSettings>
        <MasterTableView AllowCustomSorting="true">
            <Columns>
                <telerik:GridBoundColumn DataField="PAGENO" UniqueName="PAGENO" HeaderText="شماره برگه" AllowSorting="false" />
                <telerik:GridBoundColumn DataField="Period" UniqueName="Period" HeaderText="دوره" AllowSorting="false" />
                <telerik:GridBoundColumn DataField="Amount" UniqueName="Amount" HeaderText="مقدار" AllowSorting="false" />
                <telerik:GridBoundColumn DataField="RecDate" UniqueName="RecDate" HeaderText="تاریخ ثبت" />
                <telerik:GridBoundColumn DataField="statusType" UniqueName="statusType" HeaderText="وضعیت" AllowSorting="false" />
                <telerik:GridBoundColumn DataField="Year" UniqueName="Year" Visible="false" />
                <telerik:GridBoundColumn DataField="DBKIND" UniqueName="DBKIND" Visible="false" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <asp:ObjectDataSource ID="SpecificExtraWorkODS" runat="server" TypeName="Briraria.WebKart.Domain.EspecificExtraWork" SelectMethod="GetSpecificExtraWorkForPerson"
        SelectCountMethod="GetCount" EnablePaging="true" StartRowIndexParameterName="startRecord" MaximumRowsParameterName="maxRecords" />
    <asp:Panel ID="pnlExtraWorkDetail" runat="server" Visible="false">
        <table>
            <tr><td>تاریخ آخرین تغییر:</td><td><asp:Label ID="lbllastChangeDate" runat="server" /></td></tr>
            <tr><td>شماره برگه:</td><td><asp:Label ID="lblpageNo" runat="server" /></td></tr>
            <tr><td>تائید کننده:</td><td><asp:Label ID="lblApprovedBy" runat="server" /></td></tr>
            <tr><td>وضعیت:</td><td><asp:Label ID="lblStatus" runat="server" /></td></tr>
            <tr><td>تاریخ درخواست:</td><td><asp:Label ID="lblReqestDate" runat="server" /></td></tr>
        </table>
        <asp:Label ID="lblSpecificExtraWorkMessage" runat="server" />
        <telerik:RadGrid ID="grdPageCommentList" runat="server" />
    </asp:Panel>
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
</asp:Content>
