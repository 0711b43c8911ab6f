<%@ Control Language="C#" AutoEventWireup="true" Inherits="WebKart.ASCX.SiteMenu" %>
<telerik:RadPanelBar ID="siteMenu" runat="server" OnItemClick="siteMenu_ItemClick">
    <Items>
        <telerik:RadPanelItem Text="صفحه اصلی" NavigateUrl="~/talriVan/default.aspx" />
        <telerik:RadPanelItem Text="ورود و خروج">
            <Items>
                <telerik:RadPanelItem Text="مشاهده ورود و خروج" NavigateUrl="~/talriVan/brirariaIOInfo.aspx" />
                <telerik:RadPanelItem Text="ورود و خروج در ماه" NavigateUrl="~/talriVan/brirariaIOInfoCurrent.aspx" />
                <telerik:RadPanelItem Text="گزارش کامل تردد ها در بازه" NavigateUrl="~/talriVan/mergeIOInDates.aspx" />
                <telerik:RadPanelItem Text="گزارش کامل تردد ها در ماه" NavigateUrl="~/talriVan/mergeIO.aspx" />
            </Items>
        </telerik:RadPanelItem>
        <telerik:RadPanelItem Text="کارکرد">
            <Items>
                <telerik:RadPanelItem Text="کارکرد روزانه" NavigateUrl="~/talriVan/brirariaDayWork.aspx" />
                <telerik:RadPanelItem Text="کارکرد دوره ای" NavigateUrl="~/talriVan/brirariaPeriodWork.aspx" />
                <telerik:RadPanelItem Text="کارکرد ماهانه" NavigateUrl="~/talriVan/brirariaMonthWork.aspx" />
            </Items>
        </telerik:RadPanelItem>
        <telerik:RadPanelItem Text="درخواست ها">
            <Items>
                <telerik:RadPanelItem Text="درخواست مرخصی" NavigateUrl="~/talriVan/addVacation.aspx" />
                <telerik:RadPanelItem Text="درخواست ماموریت" NavigateUrl="~/talriVan/addMission.aspx" />
                <telerik:RadPanelItem Text="درخواست برگه ورود و خروج" NavigateUrl="~/talriVan/addIoInfo.aspx" />
                <telerik:RadPanelItem Text="درخواست مجوز اضافه کار" NavigateUrl="~/talriVan/addExtraWorkRequest.aspx" />
                <telerik:RadPanelItem Text="لیست مرخصی ها" NavigateUrl="~/talriVan/vacationList.aspx" />
                <telerik:RadPanelItem Text="لیست ماموریت ها" NavigateUrl="~/talriVan/missionList.aspx" />
                <telerik:RadPanelItem Text="لیست برگه های ورود و خروج" NavigateUrl="~/talriVan/ioList.aspx" />
                <telerik:RadPanelItem Text="لیست مجوز های اضافه کار" NavigateUrl="~/talriVan/extraWorkReqList.aspx" />
                <telerik:RadPanelItem Text="آرشیو اضافه کارهای ویژه" NavigateUrl="~/talriVan/SpecificExtraWorkList.aspx" />
            </Items>
        </telerik:RadPanelItem>
        <telerik:RadPanelItem Text="کارتابل" NavigateUrl="~/talriVan/brirariaKartabl.aspx" />
        <telerik:RadPanelItem Text="گزارش مغایرت" NavigateUrl="~/talriVan/brirariaMoghayerat.aspx" />
        <telerik:RadPanelItem Text="تغییر رمز" NavigateUrl="~/talriVan/changePass.aspx" />
        <telerik:RadPanelItem Text="گزارش های مدیر" Visible="false">
            <Items>
                <telerik:RadPanelItem Text="لیست حاضرین امروز" NavigateUrl="~/talriVan/brirariaPresent.aspx" Visible="false" />
                <telerik:RadPanelItem Text="ورود و خروج در تاریخ خاص" NavigateUrl="~/talriVan/ioInfoInDate.aspx" Visible="false" />
                <telerik:RadPanelItem Text="ورود و خروج پرسنل" NavigateUrl="~/talriVan/personelIoInfo.aspx" Visible="false" />
                <telerik:RadPanelItem Text="کارکرد روزانه پرسنل" NavigateUrl="~/talriVan/personelDayWork.aspx" Visible="false" />
                <telerik:RadPanelItem Text="کارکرد ماهانه پرسنل" NavigateUrl="~/talriVan/personelMonthWork.aspx" Visible="false" />
                <telerik:RadPanelItem Text="کارکرد دوره ای پرسنل" NavigateUrl="~/talriVan/personelPeriodWork.aspx" Visible="false" />
                <telerik:RadPanelItem Text="پرسنل قسمت" NavigateUrl="~/talriVan/PersonelsShow.aspx" Visible="false" />
                <telerik:RadPanelItem Text="گزارش مغایرت پرسنل" NavigateUrl="~/talriVan/personelMoghayerat.aspx" Visible="false" />
                <telerik:RadPanelItem Text="لیست عدم حضور" NavigateUrl="~/talriVan/brirariaAbsence.aspx" Visible="false" />
                <telerik:RadPanelItem Text="ورود و خروج ناقص پرسنل" NavigateUrl="~/talriVan/uncompleteIO.aspx" Visible="false" />
                <telerik:RadPanelItem Text="درخواست مجوز اضافه کار گروهی" NavigateUrl="~/talriVan/addExtraWorkGroupRequest.aspx" Visible="false" />
                <telerik:RadPanelItem Text="ترددهای کامل در تاریخ خاص" NavigateUrl="~/talriVan/mergeIOInDate.aspx" Visible="false" />
                <telerik:RadPanelItem Text="ترددهای کامل پرسنل" NavigateUrl="~/talriVan/PersonelMergeIO.aspx" Visible="false" />
            </Items>
        </telerik:RadPanelItem>
        <telerik:RadPanelItem Text="تایید درخواست ها" Visible="false">
            <Items>
                <telerik:RadPanelItem Text="مرخصی ها" NavigateUrl="~/talriVan/VacationRequest.aspx" Visible="false" />
                <telerik:RadPanelItem Text="ماموریت ها" NavigateUrl="~/talriVan/missionRequest.aspx" Visible="false" />
                <telerik:RadPanelItem Text="ورود و خروج ها" NavigateUrl="~/talriVan/ioRequest.aspx" Visible="false" />
                <telerik:RadPanelItem Text="مجوز های اضافه کار" NavigateUrl="~/talriVan/extraWorkRequest.aspx" Visible="false" />
                <telerik:RadPanelItem Text="مرخصی های تایید شده" NavigateUrl="~/talriVan/aprovedVacation.aspx" Visible="false" />
                <telerik:RadPanelItem Text="ماموریت های تایید شده" NavigateUrl="~/talriVan/approvedMission.aspx" Visible="false" />
                <telerik:RadPanelItem Text="مجوز های اضافه کار تایید شده" NavigateUrl="~/talriVan/approvedExtraWork.aspx" Visible="false" />
                <telerik:RadPanelItem Text="مرخصی ها به تفکیک فرد" NavigateUrl="~/talriVan/viewPersonelVacation.aspx" Visible="false" />
                <telerik:RadPanelItem Text="ماموریت ها به تفکیک فرد" NavigateUrl="~/talriVan/ViewPersonMission.aspx" Visible="false" />
                <telerik:RadPanelItem Text="ورود و خروج ها به تفکیک فرد" NavigateUrl="~/talriVan/viewPersonIO.aspx" Visible="false" />
                <telerik:RadPanelItem Text="اضافه کارها به تفکیک فرد" NavigateUrl="~/talriVan/viewPersonExtraWork.aspx" Visible="false" />
                <telerik:RadPanelItem Text="سطوح تایید مدیر" NavigateUrl="~/talriVan/AdminInfo.aspx" Visible="false" />
                <telerik:RadPanelItem Text="تعیین اضافه کار ویژه" NavigateUrl="~/talriVan/AddEspecificExtraWork.aspx" Visible="false" />
                <telerik:RadPanelItem Text="اضافه کارهای ویژه" NavigateUrl="~/talriVan/EspecificExtraWorkRequest.aspx" Visible="false" />
            </Items>
        </telerik:RadPanelItem>
        <telerik:RadPanelItem Text="تنظیمات" NavigateUrl="~/talriVan/brirariaChangeThem.aspx" />
        <telerik:RadPanelItem Text="پیام ها">
            <Items>
                <telerik:RadPanelItem Text="صندوق پیام" NavigateUrl="~/talriVan/Inbox.aspx" />
                <telerik:RadPanelItem Text="پیام های ارسالی" Value="messageOutbox" NavigateUrl="~/talriVan/outbox.aspx" Visible="false" />
                <telerik:RadPanelItem Text="ارسال پیام" Value="messageSent" NavigateUrl="~/talriVan/SendMessage.aspx" Visible="false" />
            </Items>
        </telerik:RadPanelItem>
        <telerik:RadPanelItem Text="گزارش ساز" NavigateUrl="~/talriVan/CustomReports.aspx" Visible="false" />
        <telerik:RadPanelItem Text="گزارش وضعیت حضور پرسنل" Value="brirariaTotal" NavigateUrl="~/talriVan/brirariaTotal.aspx" Visible="false" />
        <telerik:RadPanelItem Text="گزارش سفارشی" Visible="false" />
        <telerik:RadPanelItem Text="وب کارت+" Visible="false" />
        <telerik:RadPanelItem Text="خروج" />
    </Items>
</telerik:RadPanelBar>
