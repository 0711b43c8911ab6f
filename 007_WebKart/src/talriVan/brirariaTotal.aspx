<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.brirariaTotal" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr>
            <td>تاریخ:</td><td><asp:Label ID="lblTodayDate" runat="server" /></td>
            <td>ساعت:</td><td><asp:Label ID="lblTodayTime" runat="server" /></td>
            <td>بخش:</td>
            <td><asp:DropDownList ID="ddlSections" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlSections_SelectedIndexChanged" /></td>
        </tr>
    </table>
    <asp:Panel ID="pnlTypes" runat="server">
        <asp:Panel ID="pnlType00" runat="server">غائب</asp:Panel>
        <asp:Panel ID="pnlType01" runat="server">حاضر</asp:Panel>
        <asp:Panel ID="pnlType02" runat="server">خارج شده</asp:Panel>
        <asp:Panel ID="pnlType03" runat="server">مرخصی روزانه</asp:Panel>
        <asp:Panel ID="pnlType04" runat="server">مرخصی ساعتی</asp:Panel>
        <asp:Panel ID="pnlType05" runat="server">ماموریت روزانه</asp:Panel>
        <asp:Panel ID="pnlType06" runat="server">ماموریت ساعتی</asp:Panel>
        <asp:Panel ID="pnlType07" runat="server"></asp:Panel>
        <asp:Panel ID="pnlType08" runat="server"></asp:Panel>
        <asp:Panel ID="pnlType09" runat="server"></asp:Panel>
        <asp:Panel ID="pnlType10" runat="server"></asp:Panel>
        <asp:Panel ID="pnlType11" runat="server"></asp:Panel>
        <asp:Panel ID="pnlType12" runat="server"></asp:Panel>
        <asp:Panel ID="pnlType13" runat="server"></asp:Panel>
        <asp:Panel ID="pnlType14" runat="server"></asp:Panel>
    </asp:Panel>
    <telerik:RadGrid ID="grdAbsencePersonels" runat="server" AllowSorting="true" AutoGenerateColumns="false"
        OnNeedDataSource="grdAbsencePersonels_NeedDataSource" OnItemDataBound="grdAbsencePersonels_ItemDataBound" OnSortCommand="grdAbsencePersonels_SortCommand">
        <MasterTableView>
            <Columns>
                <telerik:GridBoundColumn DataField="PERNO" UniqueName="PERNO" HeaderText="شماره پرسنلی" />
                <telerik:GridBoundColumn DataField="PersonName" UniqueName="PersonName" HeaderText="نام" />
                <telerik:GridBoundColumn DataField="SectionName" UniqueName="sectionName" SortExpression="sectionName" HeaderText="واحد" />
                <telerik:GridBoundColumn DataField="PresenceText" UniqueName="PresenceText" SortExpression="PresenceText" HeaderText="وضعیت" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
</asp:Content>
