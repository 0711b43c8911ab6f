<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.ViewPersonExtraWork" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Image ID="Image1" runat="server" AlternateText="مجوزهای اضافه کار پرسنل" />
    <asp:Panel ID="pnlSearchHandler" runat="server">
        <asp:Image ID="imgSearch" runat="server" AlternateText="جستجو" />
        <asp:Label ID="lblError" runat="server" ForeColor="Red" />
    </asp:Panel>
    <ajaxToolkit:CollapsiblePanelExtender ID="cpeSearch" runat="server" TargetControlID="pnlSearch" CollapseControlID="pnlSearchHandler" ExpandControlID="pnlSearchHandler" />
    <asp:Panel ID="pnlSearch" runat="server">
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
            </tr>
            <tr>
                <td>پرسنل:</td>
                <td><telerik:RadComboBox ID="ddlPersons" runat="server" DataTextField="PersonName" DataValueField="PERNO" /></td>
                <td>نام یا شماره پرسنلی:</td>
                <td><asp:TextBox ID="txtPerno" runat="server" /></td>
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
                <td colspan="2"><asp:Button ID="btnSearchRequest" runat="server" Text="جستجو" OnClick="btnSearchRequest_Click" /></td>
            </tr>
        </table>
    </asp:Panel>
    <telerik:RadGrid ID="grdExtraWorkList" runat="server" AllowSorting="true" AutoGenerateColumns="false" OnSortCommand="grdExtraWorkList_SortCommand">
        <MasterTableView>
            <Columns>
                <telerik:GridBoundColumn DataField="PAGENO" UniqueName="PAGENO" HeaderText="شماره برگه" AllowSorting="false" />
                <telerik:GridBoundColumn DataField="BEGINDATE" UniqueName="BEGINDATE" HeaderText="از تاریخ" />
                <telerik:GridBoundColumn DataField="BEGINTIME" UniqueName="BEGINTIME" HeaderText="از ساعت" AllowSorting="false" />
                <telerik:GridBoundColumn DataField="ENDDATE" UniqueName="ENDDATE" HeaderText="تا تاریخ" />
                <telerik:GridBoundColumn DataField="ENDTIME" UniqueName="ENDTIME" HeaderText="تا ساعت" AllowSorting="false" />
                <telerik:GridBoundColumn DataField="statusType" UniqueName="statusType" HeaderText="وضعیت" AllowSorting="false" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
</asp:Content>
