#pragma warning disable 1591

namespace BRIRARIA.ReportGenerator.WinKart
{
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using BRIRARIA.ReportGenerator.Data.CustomAttribute;
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [DisplayName("كاركرد ماهانه")]
    public class MahWork : EntityObject
    {
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DisplayName("شماره پرسنلي")]
        [DataMemberAttribute()]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.String PERNO
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName("ماه")]
        [Browsable(true)]
        public global::System.Decimal MMONTH
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("روزهاي حضور")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> DAYSPRESENT
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("تعداد روزهاي كاركرد")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> DAYSWORKED
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("مقدار تعجيل هاي مجاز")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> EARLYPERMAMOUNT
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("تعداد تعجيل هاي مجاز")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> EARLYPERMCOUNT
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("اضافه كار غير مجاز تعطيل")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> EW_HOLINOTPERM
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("اضافه كار مجاز تعطيل")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> EW_HOLIPERM
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("اضافه كاري در ماموريت")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> EW_INMISSION
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("اضافه كار غير مجاز عادي")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> EW_NORMNOTPERM
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("اضافه كار مجاز عادي")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> EW_NORMPERM
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("اضافه كاري ويژه")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> EW_SPECIAL
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("كل اضافه كار")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> EXTRAWORKTOTAL
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("تعداد تعجيل هاي بخشيده شده")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> FORGIVEN_LATEAMOUNT
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("تعداد تاخير هاي بخشيده شده")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> FORGIVEN_LATECOUNT
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("تعطيلات متعلقه به روز")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> HG_DAYS
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("تعطيلات متعلقه به ساعت")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> HG_MINUTES
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("كسر تعطيلات متعلقه به روز")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> HT_DAYS
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("كسر تعطيلات متعلقه به ساعت")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> HT_MINUTES
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("كسر مرخصي")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> KASRMOR
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("مقدار تاخير هاي مجاز")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> LATEPERMAMOUNT
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("تعداد تاخير هاي مجاز")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> LATEPERMCOUNT
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("مرخصي استحقاقي")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> LEAVEOFABSALLOTED
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("مرخصي بدون حقوق")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> LEAVEOFABSNOPAY
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("مرخصي با حقوق")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> LEAVEOFABSPAY
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("ماموريت")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> MISSION
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("مانده مرخصي")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> MORKHASILEFT
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("سهميه مرخصي")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> MORKHASIRATION
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("شبكاري")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> NIGHTWORK
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("كسر كار كل")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> NONWORKTOTAL
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("غيبت")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> NW_ABSENT
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("تعداد غيبت")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> NW_ABSENTCNT
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("تعجيل")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> NW_EARLY
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("تعداد تعجيل")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> NW_EARLYCNT
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("خروج غير مجاز")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> NW_LEAVENOTPERM
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("تاخير كل")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> NW_LATE
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("تعداد تأخير")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> NW_LATECNT
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("تعداد خروج غير مجاز")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> NW_LEAVENOTPERMCNT
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("كسر كار ويژه")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> NW_SPECIAL
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("مرخصي سالانه")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> ORDMOR
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("روزهاي با حقوق")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> PAYINGDAYS
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("حضور در ماموريت روزانه")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> PRESENCEINDMAM
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("حضور در مرخصي  روزانه")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> PRESENCEINDMOR
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("تاخير سرويس")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> SERVICELATE
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("كل كاركرد")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> WORKTOTAL
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("حضور در محدوده كاري")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> WWORK
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("هزينه  اياب و ذهاب")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> SERVICEPRICE
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("هزينه غذا")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> MEALPRICE
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("اصلاح شده؟")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> EDITED
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("مرخصي سالانه تعطيل استفاده شده")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> UseHoliday
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("اضافه مرخصي ويژه")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> ExtraMorSpecial
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("كسر مرخصي ويژه")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> KasrMorSpecial
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("کد گروه كاري")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> WorkGroup
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("كد قسمت")]
        [Browsable(true)]
        public global::System.String Section
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("كاركرد موظف طبق تقويم")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> CalWork
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("اضافه كار تعطيل در ماموريت")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> EW_HoliInMission
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("اضافه كار غير تعطيل در ماموريت")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> EW_NormInMission
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("اضافه كاري غير مجاز در وقفه")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> EW_BreakNotPerm
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("اضافه كاري مجاز در وقفه")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> EW_BreakPerm
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("بيش كاري")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> Work_Over
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("كم كاري")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> Work_Less
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("كاركرد موظف")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> WorkBound
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("مقدار استفاده شده از مرخصي مانده از سال قبل")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> PYMorLeftUsed
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("درصد نوبتکاري 10")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> PPERCENT1Cnt
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("درصد نوبتکاري 15")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> PPERCENT2Cnt
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("درصد نوبتکاري 22/5")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> PPERCENT3Cnt
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("درصد نوبتکاري 35")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> PPERCENT4Cnt
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("كد تقويم")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> CalCode
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("کاربر ويرايش کننده")]
        [Browsable(true)]
        public global::System.String LastEditUserCode
        {
            get;

            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [SortableAttribute(true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("تاريخ آخرين ويرايش")]
        [Browsable(true)]
        public global::System.String LastEditDate
        {
            get;

            set;
        }
    }
}

#pragma warning restore 1591
