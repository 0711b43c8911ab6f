/*
 * Maps the JobInfo entity of DorvavelModel, an employment record keyed by a numeric ID and tied to
 * a person through PERNO. The fields are auto-properties with no logic. How the reporting layer
 * treats them comes from their attributes, which are the same on every field except the key. Codes
 * such as JOB, SERVICE and Insure_Kind are nullable decimals, amounts are nullable decimals and
 * dates are strings.
 */
using BRIRARIA.ReportGenerator.Data.CustomAttribute;
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace BRIRARIA.ReportGenerator.WinKart
{
    /// <summary>
    /// The class-level DisplayName supplies the caption for the entity as a whole, separate from
    /// the per-property captions below.
    /// </summary>
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName = "DorvavelModel", Name = "JobInfo")]
    [DisplayName("اطلاعات شغلي")]
    public class JobInfo : EntityObject
    {
        /// <summary>
        /// ID is the only key and is an int, unlike the decimal codes elsewhere. Its
        /// ReportGeneratorAttribute sets IsBrowsable and IsSystemProperty to false, yet
        /// Browsable(true) is still applied. Whichever of the two a consumer reads decides whether
        /// ID is shown.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = false, IsSystemProperty = false)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DisplayName("شناسه")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public int ID
        {
            get;
            set;
        }

        /// <summary>
        /// PERNO is required (IsNullable = false) but is not part of the key, so several JobInfo
        /// rows may share one PERNO without a key clash.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DisplayName("شماره پرسنلي")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public string PERNO
        {
            get;
            set;
        }

        /// <summary>
        /// BASE_PAY and TOTAL_PAY are nullable decimals: decimal keeps amounts exact in base ten,
        /// and null marks an unset amount as distinct from zero.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("حقوق پايه")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public Nullable<decimal> BASE_PAY
        {
            get;
            set;
        }

        /// <summary>
        /// BEGINDATE and ENDDATE are strings, so ordering compares characters. Dates sort in
        /// calendar order only if every value uses the same fixed-width year-month-day form.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("تاريخ استخدام")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public string BEGINDATE
        {
            get;
            set;
        }

        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("شماره دفترچه كار")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public string DAFT_KAR
        {
            get;
            set;
        }

        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("توضيحات")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public string DESCRIPT
        {
            get;
            set;
        }

        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("نوع استخدام")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public Nullable<decimal> EMPLOYMENT
        {
            get;
            set;
        }

        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("تاريخ خاتمه خدمت")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public string ENDDATE
        {
            get;
            set;
        }

        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("شماره بيمه")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public string INSURE_NO
        {
            get;
            set;
        }

        /// <summary>
        /// JOB is a nullable decimal of the same type as Job.CODE. No navigation property is
        /// declared, so looking up the job name happens outside this class.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("كد شغل")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public Nullable<decimal> JOB
        {
            get;
            set;
        }

        /// <summary>
        /// MON_SRVD is a nullable decimal, so it can hold fractional values as well as null.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("سنوات خدمت")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public Nullable<decimal> MON_SRVD
        {
            get;
            set;
        }

        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("كد سرويس")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public Nullable<decimal> SERVICE
        {
            get;
            set;
        }

        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("حقوق و مزايا")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public Nullable<decimal> TOTAL_PAY
        {
            get;
            set;
        }

        /// <summary>
        /// PositionCode and Waiter_No are nullable decimals, so they compare numerically when
        /// sorted, and 2 comes before 10.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("کد پست سازماني")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public Nullable<decimal> PositionCode
        {
            get;
            set;
        }

        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("شماره مستخدم")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public Nullable<decimal> Waiter_No
        {
            get;
            set;
        }

        /// <summary>
        /// Insure_Kind has the same decimal type as InsuType.CODE, but no relationship between them
        /// is declared here.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("نوع بيمه")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public Nullable<decimal> Insure_Kind
        {
            get;
            set;
        }

        /// <summary>
        /// Account_No is a string, so leading zeros are kept and any sorting is by text.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("شماره حساب")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public string Account_No
        {
            get;
            set;
        }

        /// <summary>
        /// Group_ and Base are strings even if they hold digits, so a text sort puts "10" before
        /// "9".
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("گروه")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public string Group_
        {
            get;
            set;
        }

        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("پايه")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public string Base
        {
            get;
            set;
        }
    }
}
