<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.mergeIO" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Image ID="Image1" runat="server" AlternateText="ورود و خروج ادغامی" />
    <asp:Label ID="lblError" runat="server" ForeColor="Red" />
    <table>
        <tr>
            <td>
                <asp:RadioButtonList ID="rdbPM" runat="server" RepeatDirection="Horizontal">
                    <asp:ListItem Value="1" Text="ماه" />
                    <asp:ListItem Value="2" Text="دوره" />
                </asp:RadioButtonList>
            </td>
            <td>
                <asp:DropDownList ID="ddlPeriod" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPeriod_SelectedIndexChanged">
                <asp:ListItem Value="0" Text="انتخاب کنید" />
                <asp:ListItem Value="1" Text="1" />
                <asp:ListItem Value="2" Text="2" />
                <asp:ListItem Value="3" Text="3" />
                <asp:ListItem Value="4" Text="4" />
                <asp:ListItem Value="5" Text="5" />
                <asp:ListItem Value="6" Text="6" />
                <asp:ListItem Value="7" Text="7" />
                <asp:ListItem Value="8" Text="8" />
                <asp:ListItem Value="9" Text="9" />
                <asp:ListItem Value="10" Text="10" />
                <asp:ListItem Value="11" Text="11" />
                <asp:ListItem Value="12" Text="12" />
                </asp:DropDownList>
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
