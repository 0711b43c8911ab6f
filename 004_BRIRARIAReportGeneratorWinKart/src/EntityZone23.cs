/*
 * Describes one row of a monthly per-person work-shortfall report, using the same attribute scheme
 * as the daily row but keyed by personnel number and month. The month key is a non-nullable
 * decimal rather than a date string. The shortfall figures are monthly totals, and some of them
 * are paired with counts of occurrences. Names and measures are nullable.
 */
namespace BRIRARIA.ReportGenerator.WinKart
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using BRIRARIA.ReportGenerator.Data.CustomAttribute;


    /// <summary>
    /// The Persian caption names this the monthly personnel shortfall report, and IsReference=true
    /// again preserves object identity under data-contract serialization.
    /// </summary>
    [Serializable, DataContract(IsReference=true), DisplayName("کسرکار پرسنل - ماهانه...")]
    public class EntityZone23 : EntityObject
    {
        /// <summary>
        /// This key part has no DataMember, so data-contract serialization skips it, and the two
        /// name fields below are skipped in the same way.
        /// </summary>
        [Browsable(true), DisplayName("شماره پرسنلي"), Sortable(true), ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public string PersonPERNO { get; set; }


        /// <summary>
        /// The month key is a decimal, and the property itself does not check its range, so the
        /// allowed values depend on whoever fills the row.
        /// </summary>
        [Browsable(true), DataMember, DisplayName("ماه"), Sortable(true), ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public decimal MahWorkMMONTH { get; set; }

        [Browsable(true), DisplayName("نام"), Sortable(true), ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string PERSONFIRSTNAME { get; set; }

        [Browsable(true), DisplayName("نام خانوادگي"), Sortable(true), ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string PERSONLASTNAME { get; set; }


        [Browsable(true), DataMember, DisplayName("كسر كار كل"), Sortable(true), ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<decimal> MahWorkNONWORKTOTAL { get; set; }

        [Browsable(true), DataMember, DisplayName("تعجيل"), Sortable(true), ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<decimal> MahWorkNW_EARLY { get; set; }

        /// <summary>
        /// This count is stored as a nullable decimal rather than an integer type, and it pairs
        /// with the early total above it.
        /// </summary>
        [Browsable(true), DataMember, DisplayName("تعداد تعجيل"), Sortable(true), ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<decimal> MahWorkNW_EARLYCNT { get; set; }

        [Browsable(true), DataMember, DisplayName("تاخير كل"), Sortable(true), ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<decimal> MahWorkNW_LATE { get; set; }

        [Browsable(true), DataMember, DisplayName("تعداد تأخير"), Sortable(true), ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<decimal> MahWorkNW_LATECNT { get; set; }

        /// <summary>
        /// This row holds only the count of unauthorized exits and no matching amount, whereas the
        /// daily and periodic rows carry the amount instead.
        /// </summary>
        [Browsable(true), DataMember, DisplayName("تعداد خروج غير مجاز"), Sortable(true), ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<decimal> MahWorkNW_LEAVENOTPERMCNT { get; set; }

        [Browsable(true), DataMember, DisplayName("غيبت"), Sortable(true), ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<decimal> MahWorkNW_ABSENT { get; set; }

        /// <summary>
        /// Like every measure in this row, this value may be null, so it cannot be assumed to be
        /// zero when a report totals the month.
        /// </summary>
        [Browsable(true), DataMember, DisplayName("كسر كار ويژه"), Sortable(true), ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<decimal> MahWorkNW_SPECIAL { get; set; }
    
    }
}
