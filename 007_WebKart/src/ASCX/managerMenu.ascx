<%@ Control Language="C#" AutoEventWireup="true" Inherits="WebKart.ASCX.managerMenu" %>
<telerik:RadPanelBar ID="siteMenu" runat="server">
    <Items>
        <telerik:RadPanelItem Text="صفحه اصلی" NavigateUrl="~/talriVan/adminDefault.aspx" />
        <telerik:RadPanelItem Text="تنظیمات">
            <Items>
                <telerik:RadPanelItem Text="تنظیمات سیستم" NavigateUrl="~/talriVan/webSetting.aspx" />
                <telerik:RadPanelItem Text="تنظیمات پورتال" NavigateUrl="~/talriVan/PortalConfig.aspx" />
                <telerik:RadPanelItem Text="Active Directory" NavigateUrl="~/talriVan/activeDirectory.aspx" />
            </Items>
        </telerik:RadPanelItem>
        <telerik:RadPanelItem Text="دسترسی ها" Value="Permissions">
            <Items>
                <telerik:RadPanelItem Text="دسترسی پرسنل" NavigateUrl="~/talriVan/brirariaPermissionList.aspx" />
                <telerik:RadPanelItem Text="مدیران قسمت ها" NavigateUrl="~/talriVan/addPersonToSection.aspx" />
                <telerik:RadPanelItem Text="روند های تایید" NavigateUrl="~/talriVan/AddPatern.aspx" />
                <telerik:RadPanelItem Text="نوع گزارش ساز" NavigateUrl="~/talriVan/ReportGeneratorTypeManagment.aspx" />
                <telerik:RadPanelItem Text="دسترسی گزارش ها" Value="Report" NavigateUrl="~/talriVan/ReportPermission.aspx" Visible="false" />
            </Items>
        </telerik:RadPanelItem>
        <telerik:RadPanelItem Text="رمز عبور" Value="Password">
            <Items>
                <telerik:RadPanelItem Text="فعال سازی رمز عبور" Value="Active" />
                <telerik:RadPanelItem Text="بازسازی رمز عبور" Value="Reset" />
            </Items>
        </telerik:RadPanelItem>
        <telerik:RadPanelItem Text="ارسال پیام" NavigateUrl="~/talriVan/SendMessage.aspx" />
    </Items>
</telerik:RadPanelBar>
