<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.AdminInfo" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="pnlSearchHandler" runat="server">
        <asp:Image ID="imgSearch" runat="server" AlternateText="سطوح تایید" />
        <asp:Label ID="lblError" runat="server" ForeColor="Red" />
    </asp:Panel>
    <asp:Panel ID="pnlSearch" runat="server">
        <table>
            <tr>
                <td>قسمت:</td>
                <td><asp:DropDownList ID="ddlSections" runat="server" DataTextField="Name" DataValueField="Code" AutoPostBack="true" OnSelectedIndexChanged="SectionOnSelectedIndexChanged" /></td>
            </tr>
            <tr>
                <td>نوع درخواست:</td>
                <td><asp:DropDownList ID="ddlRequestType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="RequestTypeOnSelectedIndexChanged" /></td>
            </tr>
            <tr>
                <td colspan="2"><asp:Button ID="btnSearch" runat="server" Text="جستجو" OnClick="SearchClick" /></td>
            </tr>
        </table>
    </asp:Panel>
    <asp:Label ID="lblMsg" runat="server" />
    <telerik:RadGrid ID="grdDegree" runat="server" AutoGenerateColumns="false" OnItemDataBound="ItemDataBound">
        <MasterTableView>
            <Columns>
                <telerik:GridBoundColumn DataField="CodeName" UniqueName="CodeName" HeaderText="نوع" />
                <telerik:GridBoundColumn DataField="StatusType" UniqueName="StatusType" HeaderText="سطح تایید" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
</asp:Content>
