using System;
using System.Web;

namespace Briraria.WebKart.Domain
{
    public class Enum
    {
        public enum LoginStatus
        {
            Ok = 0, //وضعیت کلی
            FirstLogin,//اولین ورود
            ExpirePassword,// تاریخ انقضای رمز
            ExpireAlarm,//تاریخ هشدار
            DeActive,//غیرفعال
            Failed//ناموفق
        }

        public enum PasswordRule
        {
            PersonalInfo = 0,
            MinimumLenght,
            VarietyCharacter,
            RepeatPassword,
            IsShomareShenasname,
            IsFatherName,
            IsBirthDate,
            HasRepeatedLetter,
            HasSequenceLetter,
            ExceededMaxPassChangePerDay,
            Ok,
            // The names the mobile API reads the same results by.
            PassHasNationalCode = PersonalInfo,
            PassLength = MinimumLenght,
            PassCharTypeCount = VarietyCharacter,
            PassHasOldPass = RepeatPassword,
            PassHasNationalId = IsShomareShenasname,
            PassHasFatherName = IsFatherName,
            PassHasBirthYear = IsBirthDate,
            PassHasExactlyRepeat = HasRepeatedLetter,
            PassHasSerialPass = HasSequenceLetter,
            PassChangedPerDay = ExceededMaxPassChangePerDay,
            IsValid = Ok

        }

        public enum PageKind
        {
            Vacation = 1,
            Mission,
            IO,
            ExtraWork,
            EspecificExtraWork
        }

        public enum EncryptionType
        {
            OldEncoding = 0,
            Sha256 = 1
        }

        public enum TypeEspecificExtraWork
        {
            Increase = 0,
            Decrease = 1
        }
    }

    // Page type written to pageLog and the request queries; the same numbers as Enum.PageKind.
    public enum ePageType
    {
        EspecificExtraWork = 5
    }

    // Request status 10 is the final approval (BrirariaUtility.StatusType).
    public enum eRequestStatus
    {
        Confirmed = 10
    }

    // KIND of the rows that special overtime transfers into MsExtDef.
    public enum eKindPerTransferToWin
    {
        EspecificExtraWork = 0
    }
}
