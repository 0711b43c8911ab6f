<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.addExtraWorkGroupRequest" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblError" runat="server" ForeColor="Red" />
    <asp:Panel ID="pnlpersonList" runat="server">
        <asp:RadioButtonList ID="rdSelectType" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="rdSelectType_SelectedIndexChanged">
            <asp:ListItem Value="1" Text="انتخاب همه" />
            <asp:ListItem Value="2" Text="حذف انتخاب همه" />
        </asp:RadioButtonList>
        <asp:CheckBoxList ID="chkPersonelList" runat="server" DataTextField="PersonName" DataValueField="PERNO" />
    </asp:Panel>
    <asp:Button ID="btnNext" runat="server" Text="مرحله بعد" CausesValidation="false" OnClick="btnNext_Click" />
    <asp:Button ID="btnSelectPerson" runat="server" Text="انتخاب پرسنل" CausesValidation="false" Visible="false" OnClick="btnSelectPerson_Click" />
    <asp:Panel ID="pnlExtraWork" runat="server" Visible="false">
        پرسنل انتخاب شده: <asp:Label ID="lblSelectedName" runat="server" />
        <asp:Label ID="lblPersonsList" runat="server" Visible="false" />
        <table>
        <tr>
            <td>از تاریخ:</td>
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
            <td>تا تاریخ:</td>
            <td>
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
            <td>از ساعت:</td>
            <td>
                <asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="txtBeginTime" ValidationExpression="\d{2}:\d{2}" ErrorMessage="*" Display="Dynamic" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtBeginTime" ErrorMessage="*" Display="Dynamic" />
                <asp:TextBox ID="txtBeginTime" runat="server" Width="50" />
                <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender2" runat="server" TargetControlID="txtBeginTime" Mask="99:99" />
            </td>
        </tr>
        <tr>
            <td>تا ساعت:</td>
            <td>
                <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtEndTime" ValidationExpression="\d{2}:\d{2}" ErrorMessage="*" Display="Dynamic" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtEndTime" ErrorMessage="*" Display="Dynamic" />
                <asp:TextBox ID="txtEndTime" runat="server" Width="50" />
                <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtEndTime" Mask="99:99" />
            </td>
        </tr>
        <tr>
            <td>توضیحات:</td>
            <td><asp:TextBox ID="txtDescript" runat="server" TextMode="MultiLine" /></td>
        </tr>
        </table>
        <asp:Button ID="btnSubmit" runat="server" Text="ثبت" OnClick="btnSubmit_Click" />
    </asp:Panel>
</asp:Content>
