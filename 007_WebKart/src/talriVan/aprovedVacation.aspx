<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.aprovedVacation" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Image ID="Image1" runat="server" AlternateText="مرخصی های تائید شده" />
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
            <td>قسمت:</td>
            <td><asp:DropDownList ID="ddlSections" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlSections_SelectedIndexChanged" /></td>
            <td><asp:Button ID="btnSearchRequest" runat="server" Text="جستجو" OnClick="btnSearchRequest_Click" /></td>
        </tr>
    </table>
    <telerik:RadGrid ID="grdVacationList" runat="server" DataSourceID="vacationODS" AllowPaging="true" PageSize="20" AllowSorting="true" AutoGenerateColumns="false"
        OnSortCommand="grdVacationList_SortCommand" OnPageIndexChanged="grdVacationList_OnPageIndexChanged" OnPageSizeChanged="grdVacationList_OnPageSizeChanged">
        <MasterTableView AllowCustomSorting="true">
            <Columns>
                <telerik:GridBoundColumn DataField="PAGENO" UniqueName="PAGENO" HeaderText="شماره برگه" AllowSorting="false" />
                <telerik:GridBoundColumn DataField="perno" UniqueName="PERNO" HeaderText="شماره پرسنلی" AllowSorting="false" />
                <telerik:GridBoundColumn DataField="personName" UniqueName="personName" HeaderText="نام" />
                <telerik:GridBoundColumn DataField="NAME" UniqueName="NAME" HeaderText="نوع مرخصی" />
                <telerik:GridBoundColumn DataField="BEGINDATE" UniqueName="BEGINDATE" HeaderText="از تاریخ" />
                <telerik:GridBoundColumn DataField="BEGINTIME" UniqueName="BEGINTIME" HeaderText="از ساعت" AllowSorting="false" />
                <telerik:GridBoundColumn DataField="ENDDATE" UniqueName="ENDDATE" HeaderText="تا تاریخ" />
                <telerik:GridBoundColumn DataField="ENDTIME" UniqueName="ENDTIME" HeaderText="تا ساعت" AllowSorting="false" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <asp:ObjectDataSource ID="vacationODS" runat="server" TypeName="Briraria.WebKart.Domain.Vacation" SelectMethod="GetVacations"
        SelectCountMethod="GetCount" EnablePaging="true" StartRowIndexParameterName="startRecord" MaximumRowsParameterName="maxRecords" />
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
</asp:Content>
