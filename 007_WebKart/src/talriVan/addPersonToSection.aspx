<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.addPersonToSection" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" />
    <asp:Label ID="lblError" runat="server" ForeColor="Red" />
    <table>
        <tr>
            <td>پرسنل:</td>
            <td><telerik:RadComboBox ID="ddlPersons" runat="server" DataTextField="FullName" DataValueField="PERNO" OnSelectedIndexChanged="ddlPersons_SelectedIndexChanged" /></td>
        </tr>
        <tr>
            <td>قسمت:</td>
            <td>
                <asp:DropDownList ID="ddlSections" runat="server" />
                <asp:CheckBox ID="chkWithOutGroup" runat="server" Text="آزاد از گروه" AutoPostBack="true" OnCheckedChanged="chkWithOutGroup_CheckedChanged" />
            </td>
        </tr>
    </table>
    <asp:Button ID="btnAddAdmin" runat="server" Text="ثبت مدیر" OnClick="btnAddAdmin_Click" />
    <asp:Button ID="btnSearch" runat="server" Text="جستجو" OnClick="btnSearch_Click" />
    <telerik:RadGrid ID="grdSectionsAdmins" runat="server" DataSourceID="adminODS" AllowPaging="true" PageSize="20" AllowSorting="true" AutoGenerateColumns="false"
        OnItemCommand="grdSectionsAdmins_ItemCommand" OnSortCommand="grdSectionsAdmins_SortCommand" OnItemDataBound="grdSectionsAdmins_OnItemDataBound"
        OnPageIndexChanged="grdSectionsAdmins_OnPageIndexChanged" OnPageSizeChanged="grdSectionsAdmins_OnPageSizeChanged">
        <ClientSettings EnablePostBackOnRowClick="true"><Selecting AllowRowSelect="true" /></ClientSettings>
        <MasterTableView AllowCustomSorting="true">
            <Columns>
                <telerik:GridBoundColumn DataField="id" UniqueName="id" Visible="false" />
                <telerik:GridBoundColumn DataField="PERNO" UniqueName="perno" HeaderText="شماره پرسنلی" AllowSorting="false" />
                <telerik:GridBoundColumn DataField="PersonName" UniqueName="PersonName" HeaderText="نام" />
                <telerik:GridBoundColumn DataField="AdminSectionCode" UniqueName="sectionCode" HeaderText="کد قسمت مدیریت" />
                <telerik:GridBoundColumn DataField="AdminSectionName" UniqueName="Name" HeaderText="قسمت مدیریت" />
                <telerik:GridBoundColumn DataField="Section" UniqueName="section" HeaderText="قسمت پرسنل" AllowSorting="false" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <asp:ObjectDataSource ID="adminODS" runat="server" TypeName="Briraria.WebKart.Domain.Sections" SelectMethod="GetAdmins"
        SelectCountMethod="GetCount" EnablePaging="true" StartRowIndexParameterName="startRecord" MaximumRowsParameterName="maxRecords" />
    <asp:Panel ID="pnlAdminDetail" runat="server" Visible="false">
        <table>
            <tr>
                <td>کد:</td>
                <td><asp:Label ID="lblSelectedCode" runat="server" /></td>
            </tr>
            <tr>
                <td>شماره پرسنلی:</td>
                <td>
                    <asp:TextBox ID="txtPerName2" runat="server" />
                    <ajaxToolkit:AutoCompleteExtender ID="AutoCompleteExtender2" runat="server" TargetControlID="txtPerName2" />
                </td>
            </tr>
            <tr>
                <td>قسمت:</td>
                <td>
                    <asp:DropDownList ID="ddlSection2" runat="server" />
                    <asp:CheckBox ID="chkWithOutGroup2" runat="server" Text="آزاد از گروه" AutoPostBack="true" OnCheckedChanged="chkWithOutGroup2_CheckedChanged" />
                </td>
            </tr>
            <tr>
                <td>روند:</td>
                <td><asp:DropDownList ID="ddlPattern" runat="server" DataTextField="PatternName" DataValueField="PatternId" /></td>
            </tr>
        </table>
        <asp:Button ID="btnChangeSection" runat="server" Text="ثبت تغییرات" OnClick="btnChangeSection_Click" />
        <asp:Button ID="btnDeleteSection" runat="server" Text="حذف" OnClick="btnDeleteSection_Click" />
        <asp:Button ID="btnEditAdminPermission" runat="server" Text="مجوزهای مدیر" OnClick="btnEditAdminPermission_Click" />
    </asp:Panel>
</asp:Content>
