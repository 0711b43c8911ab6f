<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.brirariaIOdump" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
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
            <td><asp:Button ID="btnSubmit" runat="server" Text="نمایش" OnClick="btnSubmit_Click" /></td>
            <td>
                <asp:Button ID="btnExportExcel" runat="server" Text="Excel" OnClick="btnExportExcel_Click" />
                <asp:Button ID="btnExportWord" runat="server" Text="Word" OnClick="btnExportWord_Click" />
            </td>
        </tr>
    </table>
    <telerik:RadGrid ID="grdIODump" runat="server" AllowPaging="true" PageSize="20" AllowSorting="true" AutoGenerateColumns="false"
        OnPageIndexChanged="grdIODump_PageIndexChanged" OnPageSizeChanged="grdIODump_PageSizeChanged" OnSortCommand="grdIODump_SortCommand">
        <MasterTableView>
            <Columns>
                <telerik:GridBoundColumn DataField="CLOCKDATE" UniqueName="CLOCKDATE" HeaderText="تاریخ" />
                <telerik:GridBoundColumn DataField="CLOCKTIME" UniqueName="CLOCKTIME" HeaderText="ساعت" />
                <telerik:GridBoundColumn DataField="IoTypeName" UniqueName="IoTypeName" HeaderText="نوع" />
                <telerik:GridBoundColumn DataField="MASHINNO" UniqueName="MASHINNO" HeaderText="شماره دستگاه" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
</asp:Content>
