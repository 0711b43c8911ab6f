<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.PatternPermission" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblMsg" runat="server" />
    <br />
    <asp:Label ID="lblChangeMsg" runat="server" ForeColor="Red" />
    <asp:CheckBoxList ID="chkPermission" runat="server" DataTextField="permissionName" DataValueField="permissionID" RepeatColumns="2" />
    <asp:Repeater ID="rptDegree" runat="server">
        <HeaderTemplate><table><tr><th>نوع درخواست</th><th>سطح تایید</th></tr></HeaderTemplate>
        <ItemTemplate>
            <tr>
                <td>
                    <%# Eval("NAME") %>
                    <asp:HiddenField ID="hfKind" runat="server" Value='<%# Eval("Kind") %>' />
                    <asp:HiddenField ID="hfCode" runat="server" Value='<%# Eval("CODE") %>' />
                </td>
                <td>
                    <asp:DropDownList ID="ddlDegree" runat="server" SelectedValue='<%# Eval("Status") %>'>
                        <asp:ListItem Value="" Text="" />
                        <asp:ListItem Value="6" Text="تایید درجه پنج" />
                        <asp:ListItem Value="7" Text="تایید درجه چهار" />
                        <asp:ListItem Value="8" Text="تایید درجه سه" />
                        <asp:ListItem Value="9" Text="تایید درجه دو" />
                        <asp:ListItem Value="10" Text="تایید نهایی" />
                    </asp:DropDownList>
                </td>
            </tr>
        </ItemTemplate>
        <FooterTemplate></table></FooterTemplate>
    </asp:Repeater>
    <asp:Button ID="btnSetpermission" runat="server" Text="ثبت" OnClick="btnSetpermission_Click" />
</asp:Content>
