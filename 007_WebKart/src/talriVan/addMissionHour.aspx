<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.addMissionHour" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Image ID="Image1" runat="server" AlternateText="ساعات ماموریت" />
    <table>
        <tr><td>نوع ماموریت:</td><td><asp:Label ID="lblMissionType" runat="server" /></td></tr>
        <tr><td>شماره برگه:</td><td><asp:Label ID="lblpageNo" runat="server" /></td></tr>
        <tr><td>محل:</td><td><asp:Label ID="lblLocation" runat="server" /></td></tr>
        <tr><td>شهر:</td><td><asp:Label ID="lblCity" runat="server" /></td></tr>
        <tr><td>تا تاریخ:</td><td><asp:Label ID="lblEndDate" runat="server" /></td></tr>
        <tr><td>از تاریخ:</td><td><asp:Label ID="lblBeginDate" runat="server" /></td></tr>
    </table>
    <telerik:RadGrid ID="rdGridTimes" runat="server" AutoGenerateColumns="false" OnItemCommand="rdGridTimes_ItemCommand">
        <ClientSettings EnablePostBackOnRowClick="true"><Selecting AllowRowSelect="true" /></ClientSettings>
        <MasterTableView>
            <Columns>
                <telerik:GridBoundColumn DataField="DayDate" UniqueName="DayDate" HeaderText="تاریخ" />
                <telerik:GridBoundColumn DataField="beginTime" UniqueName="beginTime" HeaderText="از ساعت" />
                <telerik:GridBoundColumn DataField="endTime" UniqueName="endTime" HeaderText="تا ساعت" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <asp:Panel ID="pnlTime" runat="server" Visible="false">
        تاریخ: <asp:Label ID="lblDate" runat="server" />
        از ساعت:
        <asp:RegularExpressionValidator ID="RegularExpressionValidator6" runat="server" ControlToValidate="txtStartTime" ValidationExpression="\d{2}:\d{2}" ErrorMessage="*" Display="Dynamic" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="txtStartTime" ErrorMessage="*" Display="Dynamic" />
        <asp:TextBox ID="txtStartTime" runat="server" Width="50" />
        <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender5" runat="server" TargetControlID="txtStartTime" Mask="99:99" />
        تا ساعت:
        <asp:RegularExpressionValidator ID="RegularExpressionValidator5" runat="server" ControlToValidate="txtFinishTime" ValidationExpression="\d{2}:\d{2}" ErrorMessage="*" Display="Dynamic" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="txtFinishTime" ErrorMessage="*" Display="Dynamic" />
        <asp:TextBox ID="txtFinishTime" runat="server" Width="50" />
        <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender6" runat="server" TargetControlID="txtFinishTime" Mask="99:99" />
        <asp:Button ID="btnAddDayTime" runat="server" Text="اعمال" OnClick="btnAddDayTime_Click" />
        <asp:Button ID="btnRemoveDayTime" runat="server" Text="حذف" CausesValidation="false" OnClick="btnRemoveDayTime_Click" />
    </asp:Panel>
    <asp:Button ID="btnSave" runat="server" Text="ذخیره" CausesValidation="false" OnClick="btnSave_Click" />
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
</asp:Content>
