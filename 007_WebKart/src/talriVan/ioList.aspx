<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.ioList" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Image ID="imgKarkarddetail" runat="server" AlternateText="لیست درخواست های ورود و خروج" />
    <asp:Label ID="lblError" runat="server" ForeColor="Red" />
    <table>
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
    <asp:Label ID="lblMsg" runat="server" />
    <telerik:RadGrid ID="grdIOrequest" runat="server" DataSourceID="IoODS" AllowPaging="true" PageSize="20" AllowSorting="true" AutoGenerateColumns="false"
        OnItemCommand="grdIOrequest_ItemCommand" OnSortCommand="grdIOrequest_SortCommand" OnPageIndexChanged="grdIOrequest_OnPageIndexChanged" OnPageSizeChanged="grdIOrequest_OnPageSizeChanged" OnItemDataBound="grdIOrequest_OnItemDataBound">
        <ClientSettings EnablePostBackOnRowClick="true"><Selecting AllowRowSelect="true" /></ClientSettings>
        <MasterTableView AllowCustomSorting="true">
            <Columns>
                <telerik:GridBoundColumn DataField="id" UniqueName="id" Visible="false" />
                <telerik:GridBoundColumn DataField="PAGENO" UniqueName="PAGENO" HeaderText="شماره" AllowSorting="false" />
                <telerik:GridBoundColumn DataField="CLOCKDATE" UniqueName="CLOCKDATE" HeaderText="تاریخ" />
                <telerik:GridBoundColumn DataField="CLOCKTIME" UniqueName="CLOCKTIME" HeaderText="ساعت" />
                <telerik:GridBoundColumn DataField="IO_TYPE" UniqueName="IO_TYPE" HeaderText="نوع" AllowSorting="false" />
                <telerik:GridBoundColumn DataField="ClockName" UniqueName="ClockName" HeaderText="ساعت حضور و غیاب" AllowSorting="false" />
                <telerik:GridBoundColumn DataField="ClockMachineNo" UniqueName="ClockMachineNo" HeaderText="شماره دستگاه" AllowSorting="false" />
                <telerik:GridBoundColumn DataField="statusType" UniqueName="statusType" HeaderText="وضعیت" AllowSorting="false" />
                <telerik:GridBoundColumn DataField="status" UniqueName="status" Visible="false" />
                <telerik:GridBoundColumn DataField="DBKind" UniqueName="DBKind" Visible="false" />
                <telerik:GridBoundColumn DataField="EvacuationSystem" UniqueName="EvacuationSystem" Visible="false" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <asp:ObjectDataSource ID="IoODS" runat="server" TypeName="Briraria.WebKart.Domain.IoInfo" SelectMethod="GetIoRequestsForPerson"
        SelectCountMethod="GetCount" EnablePaging="true" StartRowIndexParameterName="startRecord" MaximumRowsParameterName="maxRecords" />
    <asp:Panel ID="pnlIoDetail" runat="server" Visible="false">
        <table>
            <tr><td>ساعت:</td><td><asp:Label ID="lblTIME" runat="server" /></td></tr>
            <tr><td>تاریخ:</td><td><asp:Label ID="lblDATE" runat="server" /></td></tr>
            <tr><td>تاریخ آخرین تغییر:</td><td><asp:Label ID="lbllastChangeDate" runat="server" /></td></tr>
            <tr><td>نوع:</td><td><asp:Label ID="lblIOType" runat="server" /></td></tr>
            <tr><td>تائید کننده:</td><td><asp:Label ID="lblApprovedBy" runat="server" /></td></tr>
            <tr><td>وضعیت:</td><td><asp:Label ID="lblStatus" runat="server" /></td></tr>
            <tr><td>شماره:</td><td><asp:Label ID="lblID" runat="server" /></td></tr>
            <tr><td>ساعت ثبت:</td><td><asp:Label ID="lblRegTime" runat="server" /></td></tr>
            <tr><td>تاریخ ثبت:</td><td><asp:Label ID="lblRegDate" runat="server" /></td></tr>
        </table>
        <asp:Literal ID="ltrCloclName" runat="server" Text="ساعت حضور و غیاب:" /> <asp:Label ID="lblClockName" runat="server" />
        <asp:Literal ID="ltrClockMachineNo" runat="server" Text="شماره دستگاه:" /> <asp:Label ID="lblClockMachineNo" runat="server" />
        <asp:Label ID="lblPersonName" runat="server" />
        <asp:Label ID="lblDesc" runat="server" />
        <asp:Button ID="btnDelete" runat="server" Text="حذف" CausesValidation="false" OnClick="btnDelete_Click" />
        <asp:Button ID="btnEdit" runat="server" Text="ویرایش" CausesValidation="false" OnClick="btnEdit_Click" />
        <asp:Label ID="lblIoMessage" runat="server" />
        <telerik:RadGrid ID="grdPageCommentList" runat="server" />
    </asp:Panel>
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
</asp:Content>
