<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.AddEspecificExtraWork" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <telerik:RadCodeBlock ID="RadCodeBlock" runat="server">
    </telerik:RadCodeBlock>
    <asp:HiddenField ID="SumOfExtraWork" runat="server" />
    <asp:Image ID="Image1" runat="server" AlternateText="اضافه کار ویژه" />
    <asp:Label ID="lblError" runat="server" ForeColor="Red" />
    <table>
        <tr>
            <td>قسمت:</td>
            <td><asp:DropDownList ID="ddlSections" runat="server" DataTextField="Name" DataValueField="Code" AutoPostBack="true" OnSelectedIndexChanged="ddlSections_SelectedIndexChanged" /></td>
            <td>دوره:</td>
            <td>
                <asp:DropDownList ID="ddlPeriods" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPeriods_SelectedIndexChanged">
                    <asp:ListItem Value="1" Text="دوره 1" />
                    <asp:ListItem Value="2" Text="دوره 2" />
                    <asp:ListItem Value="3" Text="دوره 3" />
                    <asp:ListItem Value="4" Text="دوره 4" />
                    <asp:ListItem Value="5" Text="دوره 5" />
                    <asp:ListItem Value="6" Text="دوره 6" />
                    <asp:ListItem Value="7" Text="دوره 7" />
                    <asp:ListItem Value="8" Text="دوره 8" />
                    <asp:ListItem Value="9" Text="دوره 9" />
                    <asp:ListItem Value="10" Text="دوره 10" />
                    <asp:ListItem Value="11" Text="دوره 11" />
                    <asp:ListItem Value="12" Text="دوره 12" />
                </asp:DropDownList>
            </td>
            <td><asp:Button ID="btnSave" runat="server" Text="ذخیره" OnClick="SaveClick" /></td>
        </tr>
    </table>
    سقف اضافه کار ویژه قسمت: <asp:Label ID="lblMaxExtraWork" runat="server" />
    <asp:Label ID="Label1" runat="server" Text="(ساعت)" />
    <telerik:RadGrid ID="grdEspecificExtraWork" runat="server" AllowSorting="true" AutoGenerateColumns="false" OnSortCommand="grdEspecificExtraWork_SortCommand">
        <MasterTableView>
            <Columns>
                <telerik:GridBoundColumn DataField="perno" UniqueName="Perno" HeaderText="شماره پرسنلی" />
                <telerik:GridBoundColumn DataField="PersonName" UniqueName="PersonName" HeaderText="نام" />
                <telerik:GridBoundColumn DataField="SectionName" UniqueName="SectionName" HeaderText="قسمت" />
                <telerik:GridBoundColumn DataField="PageNo" UniqueName="Pageno" Visible="false" />
                <telerik:GridBoundColumn DataField="Status" UniqueName="status" Visible="false" />
                <telerik:GridBoundColumn DataField="SECTION" UniqueName="section" Visible="false" />
                <telerik:GridTemplateColumn UniqueName="Amount" DataField="Amount" HeaderText="مقدار (ساعت:دقیقه)" AllowSorting="false">
                    <ItemTemplate>
                        <asp:TextBox ID="txtAmount" runat="server" Text='<%# Eval("Amount") %>' Width="60" />
                    </ItemTemplate>
                </telerik:GridTemplateColumn>
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
</asp:Content>
