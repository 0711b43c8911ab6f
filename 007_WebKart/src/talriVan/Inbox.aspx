<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.Inbox" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <telerik:RadAjaxPanel ID="radAjax" runat="server">
        <asp:Literal ID="ltrForced" runat="server" Text="پیام های اجباری زیر را بخوانید." />
        <telerik:RadGrid ID="grdInbox" runat="server" AllowPaging="true" PageSize="20" AutoGenerateColumns="false"
            OnNeedDataSource="grdInbox_NeedDataSource" OnItemCommand="grdInbox_ItemCommand" OnItemDataBound="grdInbox_ItemDataBound">
            <MasterTableView>
                <Columns>
                    <telerik:GridBoundColumn DataField="Sender" UniqueName="Sender" HeaderText="فرستنده" />
                    <telerik:GridTemplateColumn UniqueName="Subject" HeaderText="موضوع">
                        <ItemTemplate>
                            <asp:LinkButton ID="lnkView" runat="server" CommandName="ViewMessage" CommandArgument='<%# Eval("MessageId") %>' Text='<%# Eval("Subject") %>' />
                            <asp:Literal ID="ltrMessage" runat="server" Visible="false" Text='<%# Eval("Message") %>' />
                        </ItemTemplate>
                    </telerik:GridTemplateColumn>
                    <telerik:GridBoundColumn DataField="SentDate" UniqueName="SentDate" HeaderText="تاریخ ارسال" />
                </Columns>
            </MasterTableView>
        </telerik:RadGrid>
        <telerik:RadToolTip ID="radInfo" runat="server" />
    </telerik:RadAjaxPanel>
</asp:Content>
