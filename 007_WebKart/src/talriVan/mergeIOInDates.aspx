<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.mergeIOInDates" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Image ID="Image1" runat="server" AlternateText="ورود و خروج ادغامی در بازه" />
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
        </tr>
    </table>
    <telerik:RadGrid ID="grdIOInfo" runat="server" AllowSorting="true" AutoGenerateColumns="false"
        OnSortCommand="grdIOInfo_SortCommand" OnPreRender="grdIOInfo_PreRender">
        <MasterTableView>
            <Columns>
                <telerik:GridBoundColumn DataField="BEGINDATE" UniqueName="BEGINDATE" HeaderText="تاریخ" />
                <telerik:GridBoundColumn DataField="BeginTime" UniqueName="BeginTime" HeaderText="ساعت" />
                <telerik:GridBoundColumn DataField="type" UniqueName="type" HeaderText="نوع" />
                <telerik:GridBoundColumn DataField="position" UniqueName="position" HeaderText="موقعیت" />
                <telerik:GridBoundColumn DataField="statusType" UniqueName="statusType" HeaderText="وضعیت" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <input type="hidden" id="radGridClickedRowIndex" name="radGridClickedRowIndex" />
    <telerik:RadContextMenu ID="RadMenu1" runat="server" OnItemClick="RadMenu1_ItemClick">
        <Items>
            <telerik:RadMenuItem Text="درخواست مرخصی" Value="1" />
            <telerik:RadMenuItem Text="درخواست ورود و خروج" Value="2" />
            <telerik:RadMenuItem Text="درخواست ماموریت" Value="3" />
            <telerik:RadMenuItem Text="درخواست اضافه کار" Value="4" />
        </Items>
    </telerik:RadContextMenu>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
        <script type="text/javascript">
            document.addEventListener('contextmenu', function (e) {
                var grid = document.getElementById('<%= grdIOInfo.ClientID %>'), menu = document.getElementById('<%= RadMenu1.ClientID %>');
                var row = e.target.closest ? e.target.closest('tr') : null;
                if (!grid || !menu || !row || !grid.contains(row) || !/\brg(Alt|Selected)?Row\b/.test(row.className)) return;
                var rows = grid.querySelectorAll('tr.rgRow, tr.rgAltRow, tr.rgSelectedRow');
                document.getElementById('radGridClickedRowIndex').value = Array.prototype.indexOf.call(rows, row);
                menu.style.left = e.pageX + 'px';
                menu.style.top = e.pageY + 'px';
                menu.style.display = '';
                e.preventDefault();
            });
            document.addEventListener('click', function () {
                var menu = document.getElementById('<%= RadMenu1.ClientID %>');
                if (menu) menu.style.display = 'none';
            });
        </script>
    </telerik:RadScriptBlock>
    <asp:HyperLink ID="hlPrint" runat="server" Text="چاپ" Target="_blank" Visible="false" />
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
</asp:Content>
