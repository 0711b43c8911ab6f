<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.approvedExtraWork" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" />
    <telerik:RadAjaxPanel ID="rpnlAjax" runat="server">
    <asp:Image ID="Image1" runat="server" AlternateText="مجوزهای اضافه کار تائید شده" />
    <asp:Label ID="lblError" runat="server" ForeColor="Red" />
    <table>
        <tr>
            <td>از تاریخ:</td>
            <td>
                <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtbeginDate" ValidationExpression="\d{4}/\d{2}/\d{2}" ErrorMessage="*" Display="Dynamic" />
                <asp:TextBox ID="txtbeginDate" runat="server" Width="80" />
                <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtbeginDate" Mask="9999/99/99" />
                <ajaxToolkit:PopupControlExtender ID="PopupControlExtender1" runat="server" TargetControlID="txtbeginDate" PopupControlID="pnlBeginDate" />
                <asp:Panel ID="pnlBeginDate" runat="server">
                    <kingOf:PersianCalendar ID="beginDateCalander" runat="server" OnSelectionChanged="beginDateCalander_SelectionChanged" />
                </asp:Panel>
            </td>
            <td>تا تاریخ:</td>
            <td>
                <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="txtEndDate" ValidationExpression="\d{4}/\d{2}/\d{2}" ErrorMessage="*" Display="Dynamic" />
                <asp:TextBox ID="txtEndDate" runat="server" Width="80" />
                <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender2" runat="server" TargetControlID="txtEndDate" Mask="9999/99/99" />
                <ajaxToolkit:PopupControlExtender ID="PopupControlExtender2" runat="server" TargetControlID="txtEndDate" PopupControlID="pnlEndDate" />
                <asp:Panel ID="pnlEndDate" runat="server">
                    <kingOf:PersianCalendar ID="endDateCalander" runat="server" OnSelectionChanged="endDateCalander_SelectionChanged" />
                </asp:Panel>
            </td>
            <td>قسمت:</td>
            <td><asp:DropDownList ID="ddlSections" runat="server" /></td>
            <td><asp:Button ID="btnSearchRequest" runat="server" Text="جستجو" OnClick="btnSearchRequest_Click" /></td>
        </tr>
    </table>
    <telerik:RadGrid ID="grdExtraReqList" runat="server" DataSourceID="extraODS" AllowPaging="true" PageSize="20" AllowSorting="true" AutoGenerateColumns="false"
        OnNeedDataSource="grdExtraReqList_NeedDataSource" OnItemCreated="grdExtraReqList_ItemCreated" OnSortCommand="grdExtraReqList_OnSortCommand" OnPageIndexChanged="grdExtraReqList_OnPageIndexChanged" OnPageSizeChanged="grdExtraReqList_OnPageSizeChanged">
        <MasterTableView AllowCustomSorting="true">
            <Columns>
                <telerik:GridBoundColumn DataField="PAGENO" UniqueName="PAGENO" HeaderText="شماره برگه" AllowSorting="false" />
                <telerik:GridBoundColumn DataField="perno" UniqueName="PERNO" HeaderText="شماره پرسنلی" />
                <telerik:GridBoundColumn DataField="personName" UniqueName="personName" HeaderText="نام" />
                <telerik:GridBoundColumn DataField="BEGINDATE" UniqueName="BEGINDATE" HeaderText="از تاریخ" />
                <telerik:GridBoundColumn DataField="BEGINTIME" UniqueName="BEGINTIME" HeaderText="از ساعت" AllowSorting="false" />
                <telerik:GridBoundColumn DataField="ENDDATE" UniqueName="ENDDATE" HeaderText="تا تاریخ" />
                <telerik:GridBoundColumn DataField="ENDTIME" UniqueName="ENDTIME" HeaderText="تا ساعت" AllowSorting="false" />
            </Columns>
            <NestedViewTemplate>
                <table>
                    <tr><td>نام:</td><td><asp:Label ID="lblName" runat="server" /></td></tr>
                    <tr><td>شماره برگه:</td><td><asp:Label ID="lblpageNo" runat="server" /></td></tr>
                    <tr><td>تاریخ ثبت:</td><td><asp:Label ID="lblRegDate" runat="server" /></td></tr>
                    <tr><td>تاریخ:</td><td><asp:Label ID="lblDate" runat="server" /></td></tr>
                    <tr><td>از ساعت:</td><td><asp:Label ID="lblBeginTime" runat="server" /></td></tr>
                    <tr><td>تا ساعت:</td><td><asp:Label ID="lblEndTime" runat="server" /></td></tr>
                    <tr><td>نوع درخواست:</td><td><asp:Label ID="lblRequestType" runat="server" /></td></tr>
                    <tr><td>تاریخ آخرین تغییر:</td><td><asp:Label ID="lbllastChangeDate" runat="server" /></td></tr>
                    <tr><td>وضعیت:</td><td><asp:Label ID="lblStatus" runat="server" /></td></tr>
                    <tr><td>توضیحات:</td><td><asp:Label ID="lblDesc" runat="server" /></td></tr>
                    <tr><td>پرسنل:</td><td><asp:Label ID="lblpersonelList" runat="server" /></td></tr>
                </table>
            </NestedViewTemplate>
        </MasterTableView>
    </telerik:RadGrid>
    <asp:ObjectDataSource ID="extraODS" runat="server" TypeName="Briraria.WebKart.Domain.ExtraWork" SelectMethod="GetExtraWorks"
        SelectCountMethod="GetCount" EnablePaging="true" StartRowIndexParameterName="startRecord" MaximumRowsParameterName="maxRecords" />
    </telerik:RadAjaxPanel>
</asp:Content>
