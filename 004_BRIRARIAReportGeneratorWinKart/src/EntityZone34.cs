/*
 * Represents one row of a periodic leave-balance report as an Entity Framework entity object. Each
 * public property carries the metadata the report generator reads: a display label, sortability,
 * browsability and EDM scalar mapping. Four string properties form a composite entity key: the
 * personnel number, the full name and the hourly and daily entitlement totals. The balance figures
 * are decimals. Every property is a plain auto-property, so assigning one raises no EntityObject
 * change-tracking notification.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using BRIRARIA.ReportGenerator.Data.CustomAttribute;

namespace BRIRARIA.ReportGenerator.WinKart
{
    /// <summary>
    /// IsReference = true makes DataContractSerializer write a repeated instance once and refer to
    /// it by id. Only members marked DataMember take part, which here means only the decimal
    /// properties. [Serializable] instead applies to field-based formatters, which copy the
    /// auto-property backing fields, key strings included.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [DisplayName("گزارش مانده مرخصی دوره ای")]
    public class EntityZone34 : System.Data.Objects.DataClasses.EntityObject
    {
        #region Primitive Properties

        /// <summary>
        /// Part of the composite key with PeriodWorkFullName, PeriodWorkSumHourlyMor and
        /// PeriodWorkSumDailyMor. It has no DataMember attribute, so DataContractSerializer leaves
        /// it out even though it identifies the row.
        /// </summary>
        [SortableAttribute(true)]
        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DisplayName("شماره پرسنلي")]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public System.String PeriodWorkPerno
        {
            get;
            set;
        }

        [SortableAttribute(true)]
        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DisplayName("نام و نام خانوادگی")]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public System.String PeriodWorkFullName
        {
            get;
            set;
        }

        /// <summary>
        /// The nullable decimals from here through PeriodWorkKasrMorSpecial are non-key columns
        /// declared IsNullable = true. A missing value therefore stays null instead of reading as
        /// zero.
        /// </summary>
        [SortableAttribute(true)]
        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("مانده سال قبل")]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember]
        [Browsable(true)]
        public System.Nullable<decimal> PeriodWorkPrevYear
        {
            get;
            set;
        }

        [SortableAttribute(true)]
        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("مانده دوره قبل")]
        [DataMember]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public System.Nullable<decimal> PeriodWORKPREVMONTH
        {
            get;
            set;
        }

        [SortableAttribute(true)]
        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("مانده تا کنون")]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember]
        [Browsable(true)]
        public System.Nullable<decimal> PeriodWorkPrevToNow
        {
            get;
            set;
        }

        [SortableAttribute(true)]
        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("مانده تا پایان سال")]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember]
        [Browsable(true)]
        public System.Nullable<decimal> PeriodWorkPrevToEndYear
        {
            get;
            set;
        }

        [SortableAttribute(true)]
        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("سهمیه مرخصی")]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember]
        [Browsable(true)]
        public System.Nullable<decimal> PeriodWorkMorkhasiRation
        {
            get;
            set;
        }

        [SortableAttribute(true)]
        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("استفاده شده")]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember]
        [Browsable(true)]
        public System.Nullable<decimal> PeriodWorkOrdMor
        {
            get;
            set;
        }

        /// <summary>
        /// Labelled as an increase. Together with PeriodWorkKasrMorSpecial below, which is labelled
        /// as a deduction, it keeps the two adjustments as separate amounts rather than one signed
        /// value.
        /// </summary>
        [SortableAttribute(true)]
        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("افزایش")]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember]
        [Browsable(true)]
        public System.Nullable<decimal> PeriodWorkExtraMorSpecial
        {
            get;
            set;
        }

        [SortableAttribute(true)]
        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("كسر")]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember]
        [Browsable(true)]
        public System.Nullable<decimal> PeriodWorkKasrMorSpecial
        {
            get;
            set;
        }

        /// <summary>
        /// Although labelled as an entitlement amount, this property and PeriodWorkSumDailyMor are
        /// strings and non-nullable key members. They take part in entity identity and compare as
        /// text, so "10" sorts before "9".
        /// </summary>
        [SortableAttribute(true)]
        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DisplayName("استحقاقی ساعتی")]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public System.String PeriodWorkSumHourlyMor
        {
            get;
            set;
        }

        [SortableAttribute(true)]
        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DisplayName("استحقاقی روزانه")]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public System.String PeriodWorkSumDailyMor
        {
            get;
            set;
        }

        /// <summary>
        /// The only non-nullable numeric property, labelled as the period reached. Because it is a
        /// plain decimal, a newly created instance holds 0 until it is set, unlike the nullable
        /// balances above, which start as null.
        /// </summary>
        [SortableAttribute(true)]
        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DisplayName("تا دوره")]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember]
        [Browsable(true)]
        public decimal PeriodMorLView
        {
            get;
            set;
        }

        #endregion

    }
}
