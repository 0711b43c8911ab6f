<%@ Control Language="C#" AutoEventWireup="true" Inherits="WebKart.ASCX.WorkCalendar" %>
<telerik:RadGrid ID="calendarGrid" runat="server" Visible="false" AutoGenerateColumns="false"
    OnNeedDataSource="calendarGrid_NeedDataSource" OnItemDataBound="calendarGrid_ItemDataBound">
    <MasterTableView>
        <Columns>
            <telerik:GridBoundColumn DataField="Date" UniqueName="Date" HeaderText="تاریخ" />
            <telerik:GridBoundColumn DataField="WeekDay" UniqueName="WeekDay" HeaderText="روز هفته" />
            <telerik:GridBoundColumn DataField="Status" UniqueName="Status" HeaderText="وضعیت" />
        </Columns>
    </MasterTableView>
</telerik:RadGrid>
