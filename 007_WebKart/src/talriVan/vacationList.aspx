<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.vacationList" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Image ID="imgKarkarddetail" runat="server" AlternateText="لیست مرخصی ها" />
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
    <telerik:RadGrid ID="grdVacationList" runat="server" DataSourceID="vacationODS" AllowPaging="true" PageSize="20" AllowSorting="true" AutoGenerateColumns="false"
        OnItemCommand="grdVacationList_ItemCommand" OnSortCommand="grdVacationList_SortCommand"
        OnPageIndexChanged="grdVacationList_OnPageIndexChanged" OnPageSizeChanged="grdVacationList_OnPageSizeChanged">
        <ClientSettings EnablePostBackOnRowClick="true"><Selecting AllowRowSelect="true" /></ClientSettings>
        <MasterTableView AllowCustomSorting="true">
            <Columns>
                <telerik:GridBoundColumn DataField="PAGENO" UniqueName="PAGENO" HeaderText="شماره برگه" AllowSorting="false" />
                <telerik:GridBoundColumn DataField="NAME" UniqueName="NAME" HeaderText="نوع مرخصی" />
                <telerik:GridBoundColumn DataField="BEGINDATE" UniqueName="BEGINDATE" HeaderText="از تاریخ" />
                <telerik:GridBoundColumn DataField="BEGINTIME" UniqueName="BEGINTIME" HeaderText="از ساعت" AllowSorting="false" />
                <telerik:GridBoundColumn DataField="ENDDATE" UniqueName="ENDDATE" HeaderText="تا تاریخ" />
                <telerik:GridBoundColumn DataField="ENDTIME" UniqueName="ENDTIME" HeaderText="تا ساعت" AllowSorting="false" />
                <telerik:GridBoundColumn DataField="statusType" UniqueName="statusType" HeaderText="وضعیت" AllowSorting="false" />
                <telerik:GridBoundColumn DataField="Year" UniqueName="Year" Visible="false" />
                <telerik:GridBoundColumn DataField="DBKIND" UniqueName="DBKIND" Visible="false" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <asp:ObjectDataSource ID="vacationODS" runat="server" TypeName="Briraria.WebKart.Domain.Vacation" SelectMethod="GetVacationsForPerson"
        SelectCountMethod="GetCount" EnablePaging="true" StartRowIndexParameterName="startRecord" MaximumRowsParameterName="maxRecords" />
    <asp:Panel ID="pnlvacationDetail" runat="server" Visible="false">
        <table>
            <tr><td>نام:</td><td><asp:Label ID="lblName" runat="server" /></td></tr>
            <tr><td>شماره برگه:</td><td><asp:Label ID="lblpageNo" runat="server" /></td></tr>
            <tr><td>تاریخ آخرین تغییر:</td><td><asp:Label ID="lbllastChangeDate" runat="server" /></td></tr>
            <tr><td>نوع مرخصی:</td><td><asp:Label ID="lblVacationType" runat="server" /></td></tr>
            <tr><td>تائید کننده:</td><td><asp:Label ID="lblApprovedBy" runat="server" /></td></tr>
            <tr><td>وضعیت:</td><td><asp:Label ID="lblStatus" runat="server" /></td></tr>
            <tr><td>توضیحات:</td><td><asp:Label ID="lblDesc" runat="server" /></td></tr>
        </table>
        <asp:Button ID="btnDelete" runat="server" Text="حذف" CausesValidation="false" OnClick="btnDelete_Click" />
        <asp:Button ID="btnEdit" runat="server" Text="ویرایش" CausesValidation="false" OnClick="btnEdit_Click" />
        <asp:Button ID="btnPrint" runat="server" Text="چاپ" CausesValidation="false" OnClick="BtnPrintClick" />
        <asp:Label ID="lblvacationMessage" runat="server" />
        <telerik:RadGrid ID="grdPageCommentList" runat="server" />
    </asp:Panel>
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
</asp:Content>
