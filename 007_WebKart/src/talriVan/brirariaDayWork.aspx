<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.brirariaDayWork" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Image ID="imgKarkarddetail" runat="server" AlternateText="کارکرد روزانه" />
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
    <telerik:RadGrid ID="grdWorkDetail" runat="server" AllowSorting="true" AutoGenerateColumns="false"
        OnItemCommand="grdWorkDetail_ItemCommand" OnItemDataBound="grdWorkDetail_ItemDataBound" OnSortCommand="grdWorkDetail_SortCommand">
        <ClientSettings EnablePostBackOnRowClick="true"><Selecting AllowRowSelect="true" /></ClientSettings>
        <MasterTableView>
            <Columns>
                <telerik:GridBoundColumn DataField="DDATE" UniqueName="DDate" HeaderText="تاریخ" />
                <telerik:GridBoundColumn DataField="DayName" UniqueName="DayName" HeaderText="روز هفته" AllowSorting="false" />
                <telerik:GridBoundColumn DataField="WORKTOTAL" UniqueName="WORKTOTAL" HeaderText="کارکرد" />
                <telerik:GridBoundColumn DataField="totalKasrKar" UniqueName="totalKasrKar" HeaderText="کسر کار" />
                <telerik:GridBoundColumn DataField="EXTRAWORKTOTAL" UniqueName="EXTRAWORKTOTAL" HeaderText="اضافه کار" />
                <telerik:GridBoundColumn DataField="MISSION" UniqueName="MISSION" HeaderText="ماموریت" />
                <telerik:GridBoundColumn DataField="Morakhasi" UniqueName="Morakhasi" HeaderText="مرخصی" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <asp:Panel ID="pnlTotal" runat="server" Visible="false">
        <table>
            <tr><td>تعداد روز:</td><td><asp:Label ID="lblSelectedDay" runat="server" /></td></tr>
            <tr><td>جمع کارکرد:</td><td><asp:Label ID="lblTotalWork" runat="server" /></td></tr>
            <tr><td>جمع کسر کار:</td><td><asp:Label ID="lblTotalKasrKar" runat="server" /></td></tr>
            <tr><td>جمع اضافه کار:</td><td><asp:Label ID="lblTotalEzafeKar" runat="server" /></td></tr>
            <tr><td>جمع ماموریت:</td><td><asp:Label ID="lblTotalMission" runat="server" /></td></tr>
            <tr><td>جمع مرخصی:</td><td><asp:Label ID="lblTotalMorakhasi" runat="server" /></td></tr>
        </table>
    </asp:Panel>
    <asp:HyperLink ID="hlPrint" runat="server" Text="چاپ" Target="_blank" Visible="false" />
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
</asp:Content>
