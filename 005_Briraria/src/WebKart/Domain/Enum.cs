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
            Ok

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
}
