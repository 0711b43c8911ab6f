<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.addIoInfo" %>
<%@ Register Src="~/ASCX/WorkCalendar.ascx" TagPrefix="uc" TagName="WorkCalendar" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Image ID="Image1" runat="server" AlternateText="ثبت ورود و خروج" />
    <asp:Label ID="lblError" runat="server" ForeColor="Red" />
    <table>
        <tr>
            <td>تاریخ:</td>
            <td>
                <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="txtbeginDate" ValidationExpression="\d{4}/\d{2}/\d{2}" ErrorMessage="*" Display="Dynamic" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtbeginDate" ErrorMessage="*" Display="Dynamic" />
                <asp:TextBox ID="txtbeginDate" runat="server" Width="80" />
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
            <td>ساعت:</td>
            <td>
                <asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="txtBeginTime" ValidationExpression="\d{2}:\d{2}" ErrorMessage="*" Display="Dynamic" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtBeginTime" ErrorMessage="*" Display="Dynamic" />
                <asp:TextBox ID="txtBeginTime" runat="server" Width="50" />
                <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender2" runat="server" TargetControlID="txtBeginTime" Mask="99:99" />
            </td>
        </tr>
        <tr>
            <td>نوع:</td>
            <td>
                <asp:RadioButtonList ID="rdbIO" runat="server" RepeatDirection="Horizontal">
                    <asp:ListItem Value="1" Text="ورود" Selected="True" />
                    <asp:ListItem Value="2" Text="خروج" />
                </asp:RadioButtonList>
            </td>
        </tr>
        <tr>
            <td><asp:Literal ID="ltrClock" runat="server" Text="ساعت حضور و غیاب:" /></td>
            <td>
                <telerik:RadComboBox ID="cmbClocks" runat="server" />
                <asp:RequiredFieldValidator ID="rfvClock" runat="server" ControlToValidate="cmbClocks" ErrorMessage="*" Display="Dynamic" EnableClientScript="false" />
            </td>
        </tr>
        <tr>
            <td>توضیحات:</td>
            <td><asp:TextBox ID="txtDescript" runat="server" TextMode="MultiLine" /></td>
        </tr>
    </table>
    <asp:Button ID="btnSubmit" runat="server" Text="ثبت" OnClick="btnSubmit_Click" />
    <asp:Button ID="btnIOIndo" runat="server" Text="ترددها" CausesValidation="false" OnClick="btnIOIndo_Click" />
    <asp:Button ID="btnWorkCalendar" runat="server" Text="تقویم کاری" CausesValidation="false" OnClick="btnWorkCalendar_Click" />
    <telerik:RadGrid ID="grdIODump" runat="server" />
    <uc:WorkCalendar ID="workCalendar" runat="server" />
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
</asp:Content>
