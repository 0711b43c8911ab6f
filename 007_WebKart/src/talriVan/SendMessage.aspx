<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.SendMessage" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblError" runat="server" ForeColor="Red" />
    <asp:Panel ID="pnlSend" runat="server">
        <table>
            <tr>
                <td>موضوع:</td>
                <td>
                    <asp:TextBox ID="txtSubject" runat="server" />
                    <asp:RequiredFieldValidator ID="rfvSubject" runat="server" ControlToValidate="txtSubject" ErrorMessage="*" Display="Dynamic" />
                </td>
            </tr>
            <tr>
                <td>متن پیام:</td>
                <td>
                    <asp:TextBox ID="txtMessage" runat="server" TextMode="MultiLine" Rows="5" />
                    <asp:RequiredFieldValidator ID="rfvMessage" runat="server" ControlToValidate="txtMessage" ErrorMessage="*" Display="Dynamic" />
                </td>
            </tr>
            <tr>
                <td>نوع پیام:</td>
                <td>
                    <asp:RadioButtonList ID="rblIsForces" runat="server" RepeatDirection="Horizontal">
                        <asp:ListItem Text="عادی" Value="0" Selected="True" />
                        <asp:ListItem Text="اجباری" Value="1" />
                    </asp:RadioButtonList>
                </td>
            </tr>
        </table>
        <asp:Button ID="btnSendTop" runat="server" Text="ارسال" OnClick="btnSendMessage_Click" />
        قسمت:
        <asp:DropDownList ID="drpSections" runat="server" DataTextField="NAME" DataValueField="CODE" AppendDataBoundItems="true" AutoPostBack="true" OnSelectedIndexChanged="drpSections_SelectedIndexChanged" />
        <telerik:RadGrid ID="grdPersonel" runat="server" AllowMultiRowSelection="true" AutoGenerateColumns="false">
            <ClientSettings><Selecting AllowRowSelect="true" /></ClientSettings>
            <MasterTableView DataKeyNames="PerNo">
                <Columns>
                    <telerik:GridClientSelectColumn UniqueName="Select" />
                    <telerik:GridBoundColumn DataField="Perno" UniqueName="Perno" HeaderText="شماره پرسنلی" />
                    <telerik:GridBoundColumn DataField="PersonName" UniqueName="PersonName" HeaderText="نام" />
                    <telerik:GridBoundColumn DataField="SectionName" UniqueName="SectionName" HeaderText="قسمت" />
                </Columns>
            </MasterTableView>
        </telerik:RadGrid>
        <asp:Button ID="btnSendMessage" runat="server" Text="ارسال" OnClick="btnSendMessage_Click" />
    </asp:Panel>
</asp:Content>
