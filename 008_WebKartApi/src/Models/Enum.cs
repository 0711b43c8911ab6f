/*
 * Groups the API's enumerations under a class named Enum. Inside WebKartApi.Models that name
 * refers to this class rather than System.Enum, so members are written as Enum.AccessTo,
 * Enum.ResponseResultType and so on. Every member has an explicit number, and several sequences
 * skip values. The integer a member casts to is therefore fixed here, not by its position. Each
 * ResponseResultType member carries a Description text, which EnumExtensions.ToName returns
 * instead of the member name.
 */
using System.ComponentModel;

namespace WebKartApi.Models
{
    public class Enum
    {

        /// <summary>
        /// Has only three members, numbered 6, 8 and 10. Casting any other int yields an unnamed
        /// value rather than an error.
        /// </summary>
        public enum AccessTo
        {
            Vacation = 6,
            Mission = 8,
            InOut = 10
        }

        /// <summary>
        /// Codes fall in two numeric ranges, 1 to 27 and 101 to 167, with gaps such as 5, 11 to 14
        /// and 16. Reordering members changes nothing, but renumbering one changes what an (int)
        /// cast produces.
        /// </summary>
        public enum EPageAccess
        {
            AddVacation = 1,//درخواست مرخصی جدید
            AddMission = 2,//درخواست ماموریت جدید
            AddInOut = 3,//درخواست تردد جدید
            AddExtraWorkRequest = 4,//درخواست اضافه کار
            IoListPerson = 6,//رویت تردد های پرسنلی
            BrirariaDayWorkPerson = 7,//کارکرد روزانه پرسنلی
            BrirariaMonthWorkPerson = 8,//کارکرد ماهیانه پرسنلی
            BrirariaPeriodWorkPerson = 9,//کارکرد دوره ای پرسنلی
            PrivateCartable = 10,//کارتابل خصوصی
            DeleteRjectedRequest = 15,//درج درخواست تردد های کارتابل شده
            BrirariaInOutInfo = 17,//تردد های تکمیل نشده شخصی
            BrirariaMoghayera = 18,//مغایرات شخصی تردد
            RepoertsPrintView = 19,//پیش نمایش گزارشات
            ParkometerWorkInPeriodReport = 20,//گزارش سرجمع کارکرد بازه ای
            EnterViaActiveDirectory = 21,//ورود از طریق اکتیودایرکتوری
            MergeInOut = 22,//ماموریت خارج از سازمان
            MergeInOutInDates = 23,//ادغام تردد در بازه زمانی
            ChangePass = 24,//امکان تغییر رمز ورود
            BrirariaChangeThem = 25,//تعویض قالب
            SpecificExtraWorkLis = 26,
            GeoIo = 27,//امکان هویه به صورت مکان محور
            /// <summary>
            /// First member of the upper range; no member is numbered between 27 and 101.
            /// </summary>
            DenyChildView = 101,
            ApproveVacation = 105,
            ApproveMission = 107,
            ApproveInOut = 109,
            ApprovExtraWork = 110,
            InOutSpecificateDateView = 111,
            PresentPersonel = 112,
            BrirariaDayWorkAdmin = 113,
            BrirariaMonthWorkAdmin = 114,
            BrirariaPeriodWorkAdmin = 115,
            IoListAdmin = 116,
            AbsencePersonel = 117,
            JustViewApprovedVacation = 118,
            JustViewApprovedMission = 119,
            JustViewApprovedExtraWork = 122,
            AbilityToApproveHimSelfVacation = 129,
            AbilityToApproveHimSelfMission = 130,
            AbilityToApproveHimSelfInOut = 131,
            AbilityToApproveHimSelfExtraWork = 132,
            HaveToDoesQueueToApproveVacation = 134,
            HaveToDoesQueueToApproveMission = 136,
            HaveToDoesQueueToApproveInOut = 138,
            HaveToDoesQueueToApproveExtraWork = 140,
            UncompleteInOut = 142,
            PersonelsShow = 145,
            PersonelProfile = 146,
            ResetPass = 147,
            ChangePersonPermisson = 148,
            PersonelMoghayerat = 149,
            ReportPrint = 150,
            AddExtraWorkGroupRequest = 151,
            /// <summary>
            /// MergeInOutInDate (152) differs by one letter from MergeInOutInDates (23) above, and
            /// the two are distinct values.
            /// </summary>
            MergeInOutInDate = 152,
            PersonelMergeInOut = 153,
            VacationListByPersonSepration = 154,
            MissionListByPersonSepration = 155,
            InOutListByPersonSepration = 156,
            ExtraWorkListByPersonSepration = 157,
            ReplaceAbsenceFormToMainForm = 158,
            SendMessage = 159,
            StatusPresentPersonelReport = 160,
            CustomizedReport = 161,
            WebkartLink = 162,
            SetAllowSpecifictExtraWork = 163,//تخصیص غیب مجاز برای پرسنل
            AllowAprroveSpecifictExtraWork = 164,//تایید تخصیص غیبت مجاز
            AllowAproveHimSelfSpecifictExtraWork = 165,//امکان تایید تخصیص غیبت مجاز برای خودش
            HaveToDoesQueueToAprroveSpecifictExtraWork = 166,//تخصیص غیبت مجاز نیاز به انجام گردش کار دارد
            AbilityToSetHimSelfSpecifictExtraWork = 167//امکان ایجاد تخصیص غیبت مجاز برای خودش
        }

        /// <summary>
        /// No member is numbered 2, so Enum.IsDefined returns false for 2 and a cast 2 prints as
        /// "2".
        /// </summary>
        public enum RequestState
        {
            Return = 0,
            Reject = 1,
            Approve = 3,
            Delete = 4
        }
        /// <summary>
        /// Numbered 0 to 25 with no gaps. NotSet (0) is the type's default value and the status
        /// ResponseResultWeb's parameterless constructor starts with.
        /// </summary>
        public enum ResponseResultType
        {
            /// <summary>
            /// Each text is what ToName returns for its member. Editing a text changes that output
            /// but not the number.
            /// </summary>
            [Description("تنظیم نشده")]
            NotSet = 0,
            [Description("موفق")]
            Ok = 1,
            [Description("ناموفق")]
            Fail = 2,
            [Description("سعی مجدد")]
            Retry = 3,
            [Description("وقفه")]
            TimeOut = 4,
            [Description("ثبت ناموفق")]
            CanNotSave= 5,
            [Description("بارگذاری ناموفق")]
            CanNotLoad = 6,
            [Description("تایید نشده")]
            ValidationFailed = 7,
            [Description("امکان حذف به دلیل استفاده شدن وجود ندارد")]
            CanNotDelete = 8,
            [Description("ورود به سیستم با موفقیت انجام شد")]
            LoginSuccess = 9,
            [Description("نام کاربری یا رمز عبور اشتباه است")]
            InvalidUserNameOrPassword = 10,
            [Description("علامت مشخصه درست نمی باشد")]
            InvalidToken = 11,
            [Description("علامت مشخصه منقضی شده است")]
            ExpireToken = 12,
            [Description("خروج از سیستم با موفقیت انجام شد")]
            LogoutSuccess = 13,
            [Description("خروج از سیستم با موفقیت انجام شد")]
            LogoutFail = 14,
            [Description("امکان ویرایش اطلاعات وجود ندارد")]
            CanNotModify = 15,
            [Description("برای کاربر فوق دسترسی تعریف نشده است")]
            CanNotFindPermission = 16,
            [Description("کاربر یافت نشد")]
            CanNotFindUser = 17,
            [Description("خطا در ارسال اطلاعات به سرویس دهنده")]
            ErrorOnHttpPost=18,
            [Description("خطا در دریافت اطلاعات از سرویس دهنده")]
            ErrorOnHttpGet=19,
            [Description("کاربر غیر فعال است")]
            UserIsDeactive=20,
            [Description("اطلاعات ورودی تکراری است")]
            DuplicateData=21,
            [Description("عدم دسترسی مجاز به سرویس دهنده")]
            CanNotPermissionToService=22,
            [Description("کاربر غیر مجاز")]
            UnauthorizedUser = 23,
            [Description("اطلاعاتی برای نمایش وجود ندارد")]
            NotExistAnyData=24,
            [Description("بازبینی قفل موبکارت با خطا مواجه شد")]
            LockOfMobkartHaveError=25
        }
    }
}
