<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.EspecificExtraWorkRequest" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Image ID="Image1" runat="server" AlternateText="کارتابل اضافه کار ویژه" />
    <asp:Panel ID="pnlSearchHandler" runat="server">
        <asp:Image ID="imgSearch" runat="server" AlternateText="جستجو" />
        <asp:Label ID="lblError" runat="server" ForeColor="Red" />
    </asp:Panel>
    <ajaxToolkit:CollapsiblePanelExtender ID="cpeSearch" runat="server" TargetControlID="pnlSearch" CollapseControlID="pnlSearchHandler" ExpandControlID="pnlSearchHandler" />
    <asp:Panel ID="pnlSearch" runat="server">
        <table>
            <tr><td colspan="2"><asp:CheckBox ID="chkCanAcceptMode" runat="server" Text="فقط درخواست های قابل تائید" AutoPostBack="true" OnCheckedChanged="chkCanAcceptMode_CheckedChanged" /></td></tr>
            <tr><td colspan="2"><asp:CheckBox ID="chkSearchMode" runat="server" Text="درخواست های بررسی شده توسط من" AutoPostBack="true" OnCheckedChanged="chkSearchMode_CheckedChanged" /></td></tr>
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
            </tr>
            <tr>
                <td>قسمت:</td>
                <td><asp:DropDownList ID="ddlSections" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlSections_SelectedIndexChanged" /></td>
            </tr>
            <tr>
                <td>وضعیت:</td>
                <td>
                <asp:DropDownList ID="ddlSerachKind" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlSerachKind_SelectedIndexChanged">
                    <asp:ListItem Value="1" Text="در جریان" />
                    <asp:ListItem Value="3" Text="رد شده" />
                    <asp:ListItem Value="4" Text="برگشت خورده" />
                    <asp:ListItem Value="5" Text="تائید نهایی" />
                    <asp:ListItem Value="7" Text="در حالت تعلیق" />
                    <asp:ListItem Value="6" Text="همه" />
                </asp:DropDownList>
                </td>
            </tr>
        </table>
        <asp:Button ID="btnSearchRequest" runat="server" Text="جستجو" OnClick="btnSearchRequest_Click" />
    </asp:Panel>
    <asp:Panel ID="pnlExtraWorkDetail" runat="server" Visible="false">
        <table>
            <tr><td>شماره برگه:</td><td><asp:Label ID="lblpageNo" runat="server" /></td></tr>
            <tr><td>نام:</td><td><asp:Label ID="lblName" runat="server" /></td></tr>
            <tr><td>مقدار:</td><td><asp:Label ID="lblAmount" runat="server" /></td></tr>
            <tr><td>تاریخ ثبت:</td><td><asp:Label ID="lblBeginDate" runat="server" /></td></tr>
            <tr><td>وضعیت:</td><td><asp:Label ID="lblStatus" runat="server" /></td></tr>
            <tr><td>تاریخ آخرین تغییر:</td><td><asp:Label ID="lbllastChangeDate" runat="server" /></td></tr>
            <tr><td>دوره:</td><td><asp:Label ID="lblPeriod" runat="server" /></td></tr>
        </table>
        <asp:Label ID="lblYear" runat="server" Visible="false" />
        <asp:Button ID="btnApprove" runat="server" Text="تائید" CausesValidation="false" OnClick="btnApprove_Click" />
        <asp:Button ID="btnReturn" runat="server" Text="برگشت" CausesValidation="false" OnClick="btnReturn_Click" />
        <asp:Button ID="btnDelete" runat="server" Text="حذف" CausesValidation="false" OnClick="btnDelete_Click" />
        <asp:Button ID="btnShowList" runat="server" Text="بازگشت به لیست" CausesValidation="false" OnClick="btnShowList_Click" />
        <telerik:RadGrid ID="grdPageCommentList" runat="server" />
    </asp:Panel>
    <asp:Button ID="btnReturnAll" runat="server" Text="برگشت موارد انتخاب شده" CausesValidation="false" OnClick="btnReturnAll_Click" />
    <asp:Button ID="btnApproveAll" runat="server" Text="تائید موارد انتخاب شده" CausesValidation="false" OnClick="btnApproveAll_Click" />
    <telerik:RadGrid ID="grdSpecificExtraworkList" runat="server" DataSourceID="SpecificExtraWorkODS" AllowPaging="true" PageSize="20" AllowSorting="true" AutoGenerateColumns="false" AllowMultiRowSelection="true"
        OnItemCommand="GridItemCommand" OnSortCommand="GridSortCommand" OnItemCreated="GridItemCreated" OnItemDataBound="GridOnItemDataBound" OnPageIndexChanged="GridOnPageIndexChanged" OnPageSizeChanged="GridOnPageSizeChanged">
        <ClientSettings EnablePostBackOnRowClick="true"><Selecting AllowRowSelect="true" /></ClientSettings>
        <MasterTableView AllowCustomSorting="true">
            <Columns>
                <telerik:GridTemplateColumn UniqueName="CheckBoxTemplateColumn" AllowSorting="false">
                    <HeaderTemplate>
                        <asp:CheckBox ID="headerChkbox" runat="server" AutoPostBack="true" OnCheckedChanged="ToggleSelectedState" />
                    </HeaderTemplate>
                    <ItemTemplate>
                        <asp:CheckBox ID="CheckBox1" runat="server" AutoPostBack="true" OnCheckedChanged="ToggleRowSelection" />
                    </ItemTemplate>
                </telerik:GridTemplateColumn>
                <telerik:GridBoundColumn DataField="PAGENO" UniqueName="PAGENO" HeaderText="شماره برگه" AllowSorting="false" />
                <telerik:GridBoundColumn DataField="perno" UniqueName="PERNO" HeaderText="شماره پرسنلی" />
                <telerik:GridBoundColumn DataField="personName" UniqueName="personName" HeaderText="نام" />
                <telerik:GridBoundColumn DataField="SectionName" UniqueName="SectionName" HeaderText="قسمت" AllowSorting="false" />
                <telerik:GridBoundColumn DataField="Period" UniqueName="Period" HeaderText="دوره" AllowSorting="false" />
                <telerik:GridBoundColumn DataField="Amount" UniqueName="Amount" HeaderText="مقدار" />
                <telerik:GridBoundColumn DataField="RecDate" UniqueName="RecDate" HeaderText="تاریخ ثبت" />
                <telerik:GridBoundColumn DataField="statusType" UniqueName="statusType" HeaderText="وضعیت" AllowSorting="false" />
                <telerik:GridBoundColumn DataField="status" UniqueName="Status" Visible="false" />
                <telerik:GridBoundColumn DataField="section" UniqueName="Section" Visible="false" />
                <telerik:GridBoundColumn DataField="Year" UniqueName="Year" Visible="false" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <asp:ObjectDataSource ID="SpecificExtraWorkODS" runat="server" TypeName="Briraria.WebKart.Domain.EspecificExtraWork" SelectMethod="GetSpecificExtraWork"
        SelectCountMethod="GetCount" EnablePaging="true" StartRowIndexParameterName="startRecord" MaximumRowsParameterName="maxRecords" />
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
</asp:Content>
