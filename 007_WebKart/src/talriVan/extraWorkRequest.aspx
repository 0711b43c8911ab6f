<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.extraWorkRequest" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Image ID="Image1" runat="server" AlternateText="کارتابل مجوز اضافه کار" />
    <asp:Panel ID="pnlSearchHandler" runat="server">
        <asp:Image ID="imgSearch" runat="server" AlternateText="جستجو" />
        <asp:Label ID="lblError" runat="server" ForeColor="Red" />
    </asp:Panel>
    <ajaxToolkit:CollapsiblePanelExtender ID="cpeSearch" runat="server" TargetControlID="pnlSearch" CollapseControlID="pnlSearchHandler" ExpandControlID="pnlSearchHandler" />
    <asp:Panel ID="pnlSearch" runat="server">
        <table>
            <tr><td colspan="2"><asp:CheckBox ID="chkCanAcceptMode" runat="server" Text="فقط درخواست های قابل تائید" AutoPostBack="true" OnCheckedChanged="chkCanAcceptMode_CheckedChanged" /></td></tr>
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
                                <kingOf:PersianCalendar ID="beginDateCalander" runat="server" OnSelectionChanged="beginDateCalander_SelectionChanged" />
                            </ContentTemplate>
                        </asp:UpdatePanel>
                    </asp:Panel>
                </td>
            </tr>
            <tr><td colspan="2"><asp:CheckBox ID="chkSearchMode" runat="server" Text="درخواست های بررسی شده توسط من" AutoPostBack="true" OnCheckedChanged="chkSearchMode_CheckedChanged" /></td></tr>
            <tr>
                <td>تا تاریخ:</td>
                <td>
                    <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="txtEndDate" ValidationExpression="\d{4}/\d{2}/\d{2}" ErrorMessage="*" Display="Dynamic" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtEndDate" ErrorMessage="*" Display="Dynamic" />
                    <asp:TextBox ID="txtEndDate" runat="server" Width="80" />
                    <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender2" runat="server" TargetControlID="txtEndDate" Mask="9999/99/99" />
                    <ajaxToolkit:PopupControlExtender ID="PopupControlExtender2" runat="server" TargetControlID="txtEndDate" PopupControlID="pnlEndDate" />
                    <asp:Panel ID="pnlEndDate" runat="server">
                        <asp:UpdatePanel ID="UpdatePanel2" runat="server">
                            <ContentTemplate>
                                <kingOf:PersianCalendar ID="endDateCalander" runat="server" OnSelectionChanged="endDateCalander_SelectionChanged" />
                            </ContentTemplate>
                        </asp:UpdatePanel>
                    </asp:Panel>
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
    <asp:Label ID="lblMsg" runat="server" />
    <asp:Panel ID="pnlextraWorkDetail" runat="server" Visible="false">
        <table>
            <tr><td>نام:</td><td><asp:Label ID="lblName" runat="server" /></td></tr>
            <tr><td>شماره برگه:</td><td><asp:Label ID="lblpageNo" runat="server" /></td></tr>
            <tr><td>تاریخ ثبت:</td><td><asp:Label ID="lblRegDate" runat="server" /></td></tr>
            <tr><td>تاریخ:</td><td><asp:Label ID="lblDate" runat="server" /></td></tr>
            <tr><td>تا ساعت:</td><td><asp:Label ID="lblEndTime" runat="server" /></td></tr>
            <tr><td>از ساعت:</td><td><asp:Label ID="lblBeginTime" runat="server" /></td></tr>
            <tr><td>نوع درخواست:</td><td><asp:Label ID="lblRequestType" runat="server" /></td></tr>
            <tr><td>تاریخ آخرین تغییر:</td><td><asp:Label ID="lbllastChangeDate" runat="server" /></td></tr>
            <tr><td>وضعیت:</td><td><asp:Label ID="lblStatus" runat="server" /></td></tr>
            <tr><td>توضیحات:</td><td><asp:Label ID="lblDesc" runat="server" /></td></tr>
            <tr><td>پرسنل:</td><td><asp:Label ID="lblpersonelList" runat="server" /></td></tr>
        </table>
        <asp:Label ID="lblType" runat="server" Visible="false" />
        <asp:Label ID="lblYear" runat="server" Visible="false" />
        <asp:Label ID="lblperno" runat="server" Visible="false" />
        <asp:Label ID="lblparafLabel" runat="server" Text="پاراف:" />
        <asp:TextBox ID="txtAdminParaf" runat="server" TextMode="MultiLine" />
        <asp:Button ID="btnApprove" runat="server" Text="تائید" CausesValidation="false" OnClick="btnApprove_Click" />
        <asp:Button ID="btnReject" runat="server" Text="رد" CausesValidation="false" OnClick="btnReject_Click" />
        <asp:Button ID="btnReturn" runat="server" Text="برگشت" CausesValidation="false" OnClick="btnReturn_Click" />
        <asp:Button ID="btnDelete" runat="server" Text="حذف" CausesValidation="false" OnClick="btnDelete_Click" />
        <asp:Button ID="btnShowList" runat="server" Text="بازگشت به لیست" CausesValidation="false" OnClick="btnShowList_Click" />
        <telerik:RadGrid ID="grdPageCommentList" runat="server" />
    </asp:Panel>
    <asp:Button ID="btnDenyAll" runat="server" Text="رد موارد انتخاب شده" CausesValidation="false" OnClick="btnDenyAll_Click" />
    <asp:Button ID="btnApproveAll" runat="server" Text="تائید موارد انتخاب شده" CausesValidation="false" OnClick="btnApproveAll_Click" />
    <telerik:RadGrid ID="grdExtraReqList" runat="server" DataSourceID="extraWorkODS" AllowPaging="true" PageSize="20" AllowSorting="true" AutoGenerateColumns="false" AllowMultiRowSelection="true"
        OnItemCommand="grdExtraReqList_ItemCommand" OnSortCommand="grdExtraReqList_SortCommand" OnPageIndexChanged="grdExtraReqList_OnPageIndexChanged" OnPageSizeChanged="grdExtraReqList_OnPageSizeChanged" OnItemCreated="grdExtraReqList_ItemCreated" OnItemDataBound="grdExtraReqList_OnItemDataBound">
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
                <telerik:GridBoundColumn DataField="BEGINDATE" UniqueName="BEGINDATE" HeaderText="از تاریخ" />
                <telerik:GridBoundColumn DataField="BEGINTIME" UniqueName="BEGINTIME" HeaderText="از ساعت" AllowSorting="false" />
                <telerik:GridBoundColumn DataField="ENDDATE" UniqueName="ENDDATE" HeaderText="تا تاریخ" />
                <telerik:GridBoundColumn DataField="ENDTIME" UniqueName="ENDTIME" HeaderText="تا ساعت" AllowSorting="false" />
                <telerik:GridBoundColumn DataField="statusType" UniqueName="statusType" HeaderText="وضعیت" AllowSorting="false" />
                <telerik:GridBoundColumn DataField="status" UniqueName="Status" Visible="false" />
                <telerik:GridBoundColumn DataField="section" UniqueName="Section" Visible="false" />
                <telerik:GridBoundColumn DataField="Year" UniqueName="Year" Visible="false" />
                <telerik:GridBoundColumn DataField="isGroup" UniqueName="isGroup" Visible="false" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <asp:ObjectDataSource ID="extraWorkODS" runat="server" TypeName="Briraria.WebKart.Domain.ExtraWork" SelectMethod="GetExtraWorks"
        SelectCountMethod="GetCount" EnablePaging="true" StartRowIndexParameterName="startRecord" MaximumRowsParameterName="maxRecords" />
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
</asp:Content>
