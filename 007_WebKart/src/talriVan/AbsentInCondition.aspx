<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.AbsentInCondition" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    غیبت متوالی (روز): <asp:Label ID="lblMotavali" runat="server" />
    غیبت متناوب (روز): <asp:Label ID="lblMotanaveb" runat="server" />
    <telerik:RadGrid ID="grdAbsence" runat="server" AutoGenerateColumns="false" OnNeedDataSource="grdAbsence_NeedDataSource">
        <MasterTableView>
            <Columns>
                <telerik:GridBoundColumn DataField="PERNO" UniqueName="PERNO" HeaderText="شماره پرسنلی" />
                <telerik:GridBoundColumn DataField="PersonName" UniqueName="PersonName" HeaderText="نام" />
                <telerik:GridBoundColumn DataField="SectionName" UniqueName="SectionName" HeaderText="بخش" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
</asp:Content>
