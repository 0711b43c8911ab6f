<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.ioRequest" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Image ID="Image1" runat="server" AlternateText="کارتابل ورود و خروج" />
    <asp:Panel ID="pnlSearchHandler" runat="server">
        <asp:Image ID="imgSearch" runat="server" AlternateText="جستجو" />
        <asp:Label ID="lblError" runat="server" ForeColor="Red" />
    </asp:Panel>
    <ajaxToolkit:CollapsiblePanelExtender ID="cpeSearch" runat="server" TargetControlID="pnlSearch" CollapseControlID="pnlSearchHandler" ExpandControlID="pnlSearchHandler" />
    <asp:Panel ID="pnlSearch" runat="server">
        <table>
            <tr><td colspan="2"><asp:CheckBox ID="chkCanAcceptMode" runat="server" Text="فقط درخواست های قابل تائید" AutoPostBack="true" OnCheckedChanged="ChkCanAcceptModeCheckedChanged" /></td></tr>
            <tr>
                <td>از تاریخ:</td>
                <td>
                    <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtbeginDate" ValidationExpression="\d{4}/\d{2}/\d{2}" ErrorMessage="*" Display="Dynamic" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtbeginDate" ErrorMessage="*" Display="Dynamic" />
                    <asp:TextBox ID="txtbeginDate" runat="server" Width="80" />
                    <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtbeginDate" Mask="9999/99/99" />
                    <ajaxToolkit:PopupControlExtender ID="PopupControlExtender1" runat="server" TargetControlID="txtbeginDate" PopupControlID="pnlBeginDate" />
                    <asp:Panel ID="pnlBeginDate" runat="server">
                        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
                            <ContentTemplate>
                                <kingOf:PersianCalendar ID="beginDateCalander" runat="server" OnSelectionChanged="BeginDateCalanderSelectionChanged" />
                            </ContentTemplate>
                        </asp:UpdatePanel>
                    </asp:Panel>
                </td>
            </tr>
            <tr><td colspan="2"><asp:CheckBox ID="chkSearchMode" runat="server" Text="درخواست های بررسی شده توسط من" AutoPostBack="true" OnCheckedChanged="ChkSearchModeCheckedChanged" /></td></tr>
            <tr>
                <td>تا تاریخ:</td>
                <td>
                    <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="txtEndDate" ValidationExpression="\d{4}/\d{2}/\d{2}" ErrorMessage="*" Display="Dynamic" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtEndDate" ErrorMessage="*" Display="Dynamic" />
                    <asp:TextBox ID="txtEndDate" runat="server" Width="80" />
                    <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender2" runat="server" TargetControlID="txtEndDate" Mask="9999/99/99" />
                    <ajaxToolkit:PopupControlExtender ID="PopupControlExtender2" runat="server" TargetControlID="txtEndDate" PopupControlID="pnlEndDate" />
                    <asp:Panel ID="pnlEndDate" runat="server">
                        <asp:UpdatePanel ID="UpdatePanel2" runat="server">
                            <ContentTemplate>
                                <kingOf:PersianCalendar ID="endDateCalander" runat="server" OnSelectionChanged="EndDateCalanderSelectionChanged" />
                            </ContentTemplate>
                        </asp:UpdatePanel>
                    </asp:Panel>
                </td>
            </tr>
            <tr>
                <td>قسمت:</td>
                <td><asp:DropDownList ID="ddlSections" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DdlSectionsSelectedIndexChanged" /></td>
            </tr>
            <tr>
                <td>وضعیت:</td>
                <td>
                <asp:DropDownList ID="ddlSerachKind" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DdlSerachKindSelectedIndexChanged">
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
        <asp:Button ID="btnSearchRequest" runat="server" Text="جستجو" OnClick="BtnSearchRequestClick" />
    </asp:Panel>
    <asp:Panel ID="pnlvacationDetail" runat="server" Visible="false">
        <table>
            <tr><td>نام:</td><td><asp:Label ID="lblName" runat="server" /></td></tr>
            <tr><td>شماره:</td><td><asp:Label ID="lblpageNo" runat="server" /></td></tr>
            <tr><td>ساعت ثبت:</td><td><asp:Label ID="lblRegTime" runat="server" /></td></tr>
            <tr><td>تاریخ ثبت:</td><td><asp:Label ID="lblRegDate" runat="server" /></td></tr>
            <tr><td>ساعت:</td><td><asp:Label ID="lblTime" runat="server" /></td></tr>
            <tr><td>تاریخ:</td><td><asp:Label ID="lblDate" runat="server" /></td></tr>
            <tr><td>تاریخ آخرین تغییر:</td><td><asp:Label ID="lbllastChangeDate" runat="server" /></td></tr>
            <tr><td>نوع:</td><td><asp:Label ID="lblIoType" runat="server" /></td></tr>
        </table>
        <asp:Label ID="lblSystemNameTitle" runat="server" Text="ثبت شده در:" /> <asp:Label ID="lblSystemName" runat="server" />
        <table>
            <tr><td>وضعیت:</td><td><asp:Label ID="lblStatus" runat="server" /></td></tr>
            <tr><td>توضیحات:</td><td><asp:Label ID="lblDesc" runat="server" /></td></tr>
        </table>
        <asp:Label ID="Label1" runat="server" />
        <asp:RadioButtonList ID="rdbIO" runat="server" RepeatDirection="Horizontal" Visible="false">
            <asp:ListItem Value="1" Text="ورود" />
            <asp:ListItem Value="2" Text="خروج" />
        </asp:RadioButtonList>
        <asp:Label ID="lblIoPageType" runat="server" Text="نوع تردد" Visible="false" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator41" runat="server" ControlToValidate="TextBox11" ValidationExpression="\d{4}/\d{2}/\d{2}" ErrorMessage="*" Display="Dynamic" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="TextBox11" ErrorMessage="*" Display="Dynamic" />
            <asp:TextBox ID="TextBox11" runat="server" Width="80" Visible="false" />
            <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender41" runat="server" TargetControlID="TextBox11" Mask="9999/99/99" />
            <ajaxToolkit:PopupControlExtender ID="PopupControlExtender31" runat="server" TargetControlID="TextBox11" PopupControlID="Panel11" />
            <asp:Panel ID="Panel11" runat="server" Visible="false">
                <kingOf:PersianCalendar ID="PersianCalendar11" runat="server" OnSelectionChanged="IoDateCalander_SelectionChanged" />
            </asp:Panel>
        <asp:Label ID="lblIoDate" runat="server" Text="تاریخ تردد" Visible="false" />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator4" runat="server" ControlToValidate="txtIoTime" ValidationExpression="\d{2}:\d{2}" ErrorMessage="*" Display="Dynamic" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtIoTime" ErrorMessage="*" Display="Dynamic" />
        <asp:TextBox ID="txtIoTime" runat="server" Width="50" Visible="false" />
        <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender4" runat="server" TargetControlID="txtIoTime" Mask="99:99" />
        <asp:Label ID="lblIoTime" runat="server" Text="ساعت تردد" Visible="false" />
        <asp:Label ID="lblType" runat="server" Visible="false" />
        <div id="ioSeprator" runat="server" visible="false"></div>
        <asp:Label ID="lblparafLabel" runat="server" Text="پاراف:" />
        <asp:TextBox ID="txtAdminParaf" runat="server" TextMode="MultiLine" />
        <asp:Button ID="btnApprove" runat="server" Text="تائید" CausesValidation="false" OnClick="BtnApproveClick" />
        <asp:Button ID="btnReject" runat="server" Text="رد" CausesValidation="false" OnClick="BtnRejectClick" />
        <asp:Button ID="btnReturn" runat="server" Text="برگشت" CausesValidation="false" OnClick="BtnReturnClick" />
        <asp:Button ID="btnDelete" runat="server" Text="حذف" CausesValidation="false" OnClick="BtnDeleteClick" />
        <asp:Button ID="btnShowList" runat="server" Text="بازگشت به لیست" CausesValidation="false" OnClick="BtnShowListClick" />
        <telerik:RadGrid ID="grdIODump" runat="server" />
        <telerik:RadGrid ID="grdPageCommentList" runat="server" />
    </asp:Panel>
    <asp:Button ID="btnDenyAll" runat="server" Text="رد موارد انتخاب شده" CausesValidation="false" OnClick="BtnDenyAllClick" />
    <asp:Button ID="btnApproveAll" runat="server" Text="تائید موارد انتخاب شده" CausesValidation="false" OnClick="BtnApproveAllClick" />
    <asp:Label ID="lblMsg" runat="server" />
    <telerik:RadGrid ID="grdIOList" runat="server" DataSourceID="IoODS" AllowPaging="true" PageSize="20" AllowSorting="true" AutoGenerateColumns="false" AllowMultiRowSelection="true"
        OnItemCommand="GrdIoListItemCommand" OnSortCommand="GrdIoListSortCommand" OnItemCreated="GrdIoListItemCreated" OnItemDataBound="grdIOList_ItemDataBound" OnPageIndexChanged="grdIOList_OnPageIndexChanged" OnPageSizeChanged="grdIOList_OnPageSizeChanged">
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
                <telerik:GridBoundColumn DataField="PAGENO" UniqueName="PAGENO" HeaderText="شماره" AllowSorting="false" />
                <telerik:GridBoundColumn DataField="perno" UniqueName="PERNO" HeaderText="شماره پرسنلی" />
                <telerik:GridBoundColumn DataField="personName" UniqueName="personName" HeaderText="نام" />
                <telerik:GridBoundColumn DataField="NAME" UniqueName="NAME" HeaderText="نوع" AllowSorting="false" />
                <telerik:GridBoundColumn DataField="BEGINDATE" UniqueName="CLOCKDATE" HeaderText="تاریخ" />
                <telerik:GridBoundColumn DataField="BEGINTIME" UniqueName="CLOCKTIME" HeaderText="ساعت" />
                <telerik:GridBoundColumn DataField="statusType" UniqueName="statusType" HeaderText="وضعیت" AllowSorting="false" />
                <telerik:GridBoundColumn DataField="status" UniqueName="Status" Visible="false" />
                <telerik:GridBoundColumn DataField="section" UniqueName="Section" Visible="false" />
                <telerik:GridBoundColumn DataField="EvacuationSystem" UniqueName="EvacuationSystem" Visible="false" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <asp:ObjectDataSource ID="IoODS" runat="server" TypeName="Briraria.WebKart.Domain.IoInfo" SelectMethod="GetIoRequests"
        SelectCountMethod="GetCount" EnablePaging="true" StartRowIndexParameterName="startRecord" MaximumRowsParameterName="maxRecords" />
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
</asp:Content>
