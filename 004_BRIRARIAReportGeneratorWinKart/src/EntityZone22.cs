/*
 * Describes one row of a daily per-person work-shortfall report as an Entity Framework
 * EntityObject whose scalar properties carry attributes for grid display, sorting and the report
 * generator. A row is identified by the pair of personnel number and calculation date, both marked
 * as non-nullable key properties. The name fields and every shortfall measure are nullable. The
 * class holds only data, with no logic of its own, and ComponentModel readers such as
 * TypeDescriptor pick up the Browsable and DisplayName attributes.
 */
namespace BRIRARIA.ReportGenerator.WinKart
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using BRIRARIA.ReportGenerator.Data.CustomAttribute;


    /// <summary>
    /// The class DisplayName is the Persian report caption (personnel shortfall, daily).
    /// IsReference=true makes the data-contract serializer keep object identity, writing a shared
    /// instance once and referring back to it.
    /// </summary>
    [Serializable, DataContract(IsReference=true), DisplayName("کسرکار پرسنل - روزانه...")]
    public class EntityZone22 : EntityObject
    {
        /// <summary>
        /// This is the first half of the composite key. It has no DataMember, so the data-contract
        /// serializer leaves it out, as it does both name fields below, while the date and the
        /// measures are included.
        /// </summary>
        [Browsable(true), DisplayName("شماره پرسنلي"), Sortable(true), ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public string PersonPERNO { get; set; }

        /// <summary>
        /// The second key part is held as a string, so sorting on it follows string order, which
        /// matches date order only when every value uses the same fixed-width format.
        /// </summary>
        [Browsable(true), DataMember, DisplayName("تاريخ محاسبه"), Sortable(true), ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public string DayWorkDDATE { get; set; }

        [Browsable(true), DisplayName("نام"), Sortable(true), ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string PERSONFIRSTNAME { get; set; }

        [Browsable(true), DisplayName("نام خانوادگي"), Sortable(true), ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string PERSONLASTNAME { get; set; }


        /// <summary>
        /// Null here means no value, which is distinct from zero, so code that sums these measures
        /// has to choose how to treat it.
        /// </summary>
        [Browsable(true), DataMember, DisplayName("كل كسر كار"), Sortable(true), ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<decimal> DayWorkNONWORKTOTAL { get; set; }

        /// <summary>
        /// Early and late are each split into first and last, whereas the monthly and periodic rows
        /// carry one total per kind together with a count.
        /// </summary>
        [Browsable(true), DataMember, DisplayName("تعجيل اول"), Sortable(true), ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<decimal> DayWorkNW_EARLY_FIRST { get; set; }

        [Browsable(true), DataMember, DisplayName("تعجيل آخر"), Sortable(true), ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<decimal> DayWorkNW_EARLY_LAST { get; set; }

        [Browsable(true), DataMember, DisplayName("تاخير اول"), Sortable(true), ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<decimal> DayWorkNW_LATE_FIRST { get; set; }

        [Browsable(true), DataMember, DisplayName("تاخير آخر"), Sortable(true), ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<decimal> DayWorkNW_LATE_LAST { get; set; }

        [Browsable(true), DataMember, DisplayName("خروج غير مجاز"), Sortable(true), ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<decimal> DayWorkNW_LEAVENOTPERM { get; set; }

        [Browsable(true), DataMember, DisplayName("غيبت"), Sortable(true), ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<decimal> DayWorkNW_ABSENT { get; set; }

        [Browsable(true), DataMember, DisplayName("كسر كار ويژه"), Sortable(true), ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<decimal> DayWorkNW_SPECIAL { get; set; }

    }
}
