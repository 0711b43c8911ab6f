<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.addVacation" %>
<%@ Register Src="~/ASCX/WorkCalendar.ascx" TagPrefix="uc" TagName="WorkCalendar" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Image ID="Image1" runat="server" AlternateText="ثبت مرخصی" />
    <asp:Panel ID="pnlremainMonth" runat="server">
        مانده مرخصی تا پایان ماه جاری: <asp:Label ID="lblremainUptoMonth" runat="server" />
        مانده مرخصی تا پایان سال: <asp:Label ID="lblremainUptoYearbyMonth" runat="server" />
    </asp:Panel>
    <asp:Panel ID="pnlremainPeriod" runat="server">
        مانده مرخصی تا پایان دوره جاری: <asp:Label ID="lblremainUptoPeriod" runat="server" />
        مانده مرخصی تا پایان سال: <asp:Label ID="lblremainUptoYearbyPeriod" runat="server" />
    </asp:Panel>
    <asp:Label ID="lblError" runat="server" ForeColor="Red" />
    <table>
        <tr>
            <td>نوع مرخصی:</td>
            <td><asp:DropDownList ID="ddlVacationList" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlVacationList_SelectedIndexChanged" /></td>
        </tr>
        <tr>
            <td>از تاریخ:</td>
            <td>
                <asp:Panel ID="pnlBeginTime" runat="server" Visible="false">
                    ساعت:
                    <asp:RegularExpressionValidator ID="txtBeginTimeRegexValidator" runat="server" ControlToValidate="txtBeginTime" ValidationExpression="\d{2}:\d{2}" ErrorMessage="*" Display="Dynamic" />
                    <asp:RequiredFieldValidator ID="txtBeginTimeRequiredValidator" runat="server" ControlToValidate="txtBeginTime" ErrorMessage="*" Display="Dynamic" />
                    <asp:TextBox ID="txtBeginTime" runat="server" Width="50" />
                    <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender2" runat="server" TargetControlID="txtBeginTime" Mask="99:99" />
                </asp:Panel>
                <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="txtbeginDate" ValidationExpression="\d{4}/\d{2}/\d{2}" ErrorMessage="*" Display="Dynamic" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtbeginDate" ErrorMessage="*" Display="Dynamic" />
                <asp:TextBox ID="txtbeginDate" runat="server" Width="80" AutoPostBack="true" OnTextChanged="txtbeginDate_TextChanged" />
                <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender3" runat="server" TargetControlID="txtbeginDate" Mask="9999/99/99" />
                <ajaxToolkit:PopupControlExtender ID="PopupControlExtender1" runat="server" TargetControlID="txtbeginDate" PopupControlID="pnlBeginDate" />
                <asp:Panel ID="pnlBeginDate" runat="server">
                    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
                        <ContentTemplate>
                            <kingOf:PersianCalendar ID="beginDateCalander" runat="server" OnSelectionChanged="beginDateCalander_SelectionChanged" />
                        </ContentTemplate>
                    </asp:UpdatePanel>
                </asp:Panel>
            </td>
        </tr>
        <tr>
            <td>تا تاریخ:</td>
            <td>
                <asp:Panel ID="pnlEndTime" runat="server" Visible="false">
                    ساعت:
                    <asp:RegularExpressionValidator ID="txtEndTimeRegexValidator" runat="server" ControlToValidate="txtEndTime" ValidationExpression="\d{2}:\d{2}" ErrorMessage="*" Display="Dynamic" />
                    <asp:RequiredFieldValidator ID="txtEndTimeRequiredValidator" runat="server" ControlToValidate="txtEndTime" ErrorMessage="*" Display="Dynamic" />
                    <asp:TextBox ID="txtEndTime" runat="server" Width="50" />
                    <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtEndTime" Mask="99:99" />
                </asp:Panel>
                <asp:RegularExpressionValidator ID="RegularExpressionValidator4" runat="server" ControlToValidate="txtEndDate" ValidationExpression="\d{4}/\d{2}/\d{2}" ErrorMessage="*" Display="Dynamic" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtEndDate" ErrorMessage="*" Display="Dynamic" />
                <asp:TextBox ID="txtEndDate" runat="server" Width="80" />
                <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender4" runat="server" TargetControlID="txtEndDate" Mask="9999/99/99" />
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
            <td>توضیحات:</td>
            <td><asp:TextBox ID="txtDescrption" runat="server" TextMode="MultiLine" /></td>
        </tr>
    </table>
    <asp:Button ID="btnSubmit" runat="server" Text="ثبت" OnClick="btnSubmit_Click" />
    <asp:Button ID="btnIO" runat="server" Text="ترددها" Visible="false" CausesValidation="false" OnClick="btnIO_Click" />
    <asp:Button ID="btnWorkCalendar" runat="server" Text="تقویم کاری" CausesValidation="false" OnClick="btnWorkCalendar_Click" />
    <asp:Label ID="lblPreviwVacation" runat="server" />
    <telerik:RadGrid ID="grdIODump" runat="server" />
    <uc:WorkCalendar ID="workCalendar" runat="server" />
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
</asp:Content>
