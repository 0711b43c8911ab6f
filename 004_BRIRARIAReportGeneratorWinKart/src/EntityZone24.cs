/*
 * Describes one row of a per-period personnel work-shortfall report, with the same shape as the
 * monthly row but keyed by personnel number and period number. The period is a non-nullable
 * decimal key, and the name fields and all measures are nullable. The totals for early leaving and
 * lateness each sit beside a count of occurrences.
 */
namespace BRIRARIA.ReportGenerator.WinKart
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using BRIRARIA.ReportGenerator.Data.CustomAttribute;


    /// <summary>
    /// The Persian caption marks this as the periodic personnel shortfall report, and
    /// IsReference=true keeps shared instances single under data-contract serialization.
    /// </summary>
    [Serializable, DataContract(IsReference=true), DisplayName("کسرکار پرسنل - دوره ای...")]
    public class EntityZone24 : EntityObject
    {
        /// <summary>
        /// This key part has no DataMember, so data-contract serialization omits it, and it also
        /// omits both name fields below.
        /// </summary>
        [Browsable(true), DisplayName("شماره پرسنلي"), Sortable(true), ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public string PersonPERNO { get; set; }


        /// <summary>
        /// The period key is a decimal whose meaning and range come from the data source, since
        /// this property itself only stores it.
        /// </summary>
        [Browsable(true), DataMember, DisplayName("دوره"), Sortable(true), ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public decimal PrdWorkPERIOD { get; set; }

        [Browsable(true), DisplayName("نام"), Sortable(true), ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string PERSONFIRSTNAME { get; set; }

        [Browsable(true), DisplayName("نام خانوادگي"), Sortable(true), ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string PERSONLASTNAME { get; set; }


        [Browsable(true), DataMember, DisplayName("كسر كار كل"), Sortable(true), ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<decimal> PrdWorkNONWORKTOTAL { get; set; }

        [Browsable(true), DataMember, DisplayName("تعجيل"), Sortable(true), ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<decimal> PrdWorkNW_EARLY { get; set; }

        /// <summary>
        /// This count is held as a nullable decimal and belongs with the early total above it, in
        /// the same way that the late count below pairs with the late total.
        /// </summary>
        [Browsable(true), DataMember, DisplayName("تعداد تعجيل"), Sortable(true), ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<decimal> PrdWorkNW_EARLYCNT { get; set; }

        [Browsable(true), DataMember, DisplayName("تاخير كل"), Sortable(true), ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<decimal> PrdWorkNW_LATE { get; set; }

        [Browsable(true), DataMember, DisplayName("تعداد تأخير"), Sortable(true), ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<decimal> PrdWorkNW_LATECNT { get; set; }

        /// <summary>
        /// This row carries the amount of unauthorized exits without a count, which is the reverse
        /// of the monthly row.
        /// </summary>
        [Browsable(true), DataMember, DisplayName("خروج غير مجاز"), Sortable(true), ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<decimal> PrdWorkNW_LEAVENOTPERM { get; set; }

        [Browsable(true), DataMember, DisplayName("غيبت"), Sortable(true), ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<decimal> PrdWorkNW_ABSENT { get; set; }

        [Browsable(true), DataMember, DisplayName("كسر كار ويژه"), Sortable(true), ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<decimal> PrdWorkNW_SPECIAL { get; set; }
        
    }
}
