using System;
using System.Runtime.Serialization;

namespace BRIRARIA.ReportGenerator.WinKart {
    using System.Data.Objects.DataClasses;
    using BRIRARIA.ReportGenerator.Data.CustomAttribute;
    using System.ComponentModel;

    [Serializable()]
	[DataContract(IsReference = true)]
    [DisplayName("کارکرد پرسنل - ماهانه...")]
	public class EntityZone26: EntityObject {
        #region Primitive Properties

        /// <summary>
        /// شهماره شناسایي فرد  يا شمارع پرسنلي) به عنوان کلید-شماره پرسنلی
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [DisplayName("شماره پرسنلي")]
        public string PersonPERNO { get; set; }

        /// <summary>
        /// نام فرد-نام پرسنل
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [DisplayName("نام")]
        public string PERSONFIRSTNAME { get; set; }

        /// <summary>
        /// نام خانوادگي فرد-نام خانوادگي پرسنل
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [DisplayName("نام خانوادگي")]
        public string PERSONLASTNAME { get; set; }

        /// <summary>
        /// نام کامل فرد
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [DisplayName("نام و نام خانوادگی")]
        public string FullEmployeeName { get; set; }

        /// <summary>
        /// محل خدمت فرد
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("قسمت")]
        public string SectionName { get; set; }

        /// <summary>
        /// گروه کاري فرد
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("گروه كاري")]
        public string WorkGrpName { get; set; }

        /// <summary>
        ///  عدد ماهي که داده ها به آن تعلق دارند (بين 1و 12)-ماه عددي
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("ماه عددی")]
        public decimal MahWorkMMONTH { get; set; }

        /// <summary>
        /// نام ماهي که داده ها به آن تعلق دارند-ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = false)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("ماه")]
        public string MahWorkMMONTHName { get; set; }

        /// <summary>
        /// تعداد روزهاي حضور فرد در ماه با احتساب روزهاي حضور تعطيل-روزهاي حضور
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("روزهاي حضور")]
        public Nullable<decimal> MahWorkDAYSPRESENT { get; set; }

        /// <summary>
        /// تعداد روزهاي کارکرد محاسبه شده فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("تعداد روزهاي كاركرد")]
        public Nullable<decimal> MahWorkDAYSWORKED { get; set; }

        /// <summary>
        /// مقدار مجاز تعجيل فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("مقدار تعجيل هاي مجاز")]
        public Nullable<decimal> MahWorkEARLYPERMAMOUNT { get; set; }

        /// <summary>
        /// تعداد تعجيل هاي مجاز فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("تعداد تعجيل هاي مجاز")]
        public Nullable<decimal> MahWorkEARLYPERMCOUNT { get; set; }

        /// <summary>
        /// مقدار اضافه کار غير مجاز آمده در روز تعطيل فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("اضافه كار غير مجاز تعطيل")]
        public Nullable<decimal> MahWorkEW_HOLINOTPERM { get; set; }

        /// <summary>
        /// مقدار اضافه کار مجاز آمده در روز تعطيل فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("اضافه كار مجاز تعطيل")]
        public Nullable<decimal> MahWorkEW_HOLIPERM { get; set; }

        /// <summary>
        /// اضافه کاري ماموريت روزانه ي فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("اضافه كاري در ماموريت")]
        public Nullable<decimal> MahWorkEW_INMISSION { get; set; }

        /// <summary>
        /// مقدار اضافه کار غير مجاز آمده در روز عادي فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("اضافه كار غير مجاز عادي")]
        public Nullable<decimal> MahWorkEW_NORMNOTPERM { get; set; }

        /// <summary>
        /// مقدار اضافه کار مجاز آمده در روز عادي فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("اضافه كار مجاز عادي")]
        public Nullable<decimal> MahWorkEW_NORMPERM { get; set; }

        /// <summary>
        /// مقدار اضافه کاري ويژه گره هاي ازادي و تعطيل فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("اضافه كاري ويژه")]
        public Nullable<decimal> MahWorkEW_SPECIAL { get; set; }

        /// <summary>
        /// کل اضافه کاري فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("كل اضافه كار")]
        public Nullable<decimal> MahWorkEXTRAWORKTOTAL { get; set; }

        /// <summary>
        /// تعداد تعجيل هاي بخشيده شده فرد  در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("تعداد تعجيل هاي بخشيده شده")]
        public Nullable<decimal> MahWorkFORGIVEN_LATEAMOUNT { get; set; }

        /// <summary>
        /// تعداد تاخير هاي بخشيده شده فرد  در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("تعداد تاخير هاي بخشيده شده")]
        public Nullable<decimal> MahWorkFORGIVEN_LATECOUNT { get; set; }

        /// <summary>
        /// تعداد روزهاي تعطيل متعلقه به فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("تعطيلات متعلقه به روز")]
        public Nullable<decimal> MahWorkHG_DAYS { get; set; }

        /// <summary>
        /// مقدار تعطيلات متعلقه به ساعت فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("تعطيلات متعلقه به ساعت")]
        public Nullable<decimal> MahWorkHG_MINUTES { get; set; }

        /// <summary>
        /// تعداد روزهاي کسر تعطيلات متعلقه به روز فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("كسر تعطيلات متعلقه به روز")]
        public Nullable<decimal> MahWorkHT_DAYS { get; set; }

        /// <summary>
        /// مقدار کسر تعطيلات متعلقه به فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("كسر تعطيلات متعلقه به ساعت")]
        public Nullable<decimal> MahWorkHT_MINUTES { get; set; }

        /// <summary>
        /// کسر مرخصي فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("كسر مرخصي")]
        public Nullable<decimal> MahWorkKASRMOR { get; set; }

        /// <summary>
        /// مقدار تاخير هاي مجاز فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("مقدار تاخير هاي مجاز")]
        public Nullable<decimal> MahWorkLATEPERMAMOUNT { get; set; }

        /// <summary>
        /// تعداد تاخير هاي مجاز فرد  در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("تعداد تاخير هاي مجاز")]
        public Nullable<decimal> MahWorkLATEPERMCOUNT { get; set; }

        /// <summary>
        /// مقدار مرخصي استحقاقي فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("مرخصي استحقاقي")]
        public Nullable<decimal> MahWorkLEAVEOFABSALLOTED { get; set; }

        /// <summary>
        /// مقدار مرخصي بدون حقوق فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("مرخصي بدون حقوق")]
        public Nullable<decimal> MahWorkLEAVEOFABSNOPAY { get; set; }

        /// <summary>
        /// مقدار مرخصي با حقوق فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("مرخصي با حقوق")]
        public Nullable<decimal> MahWorkLEAVEOFABSPAY { get; set; }

        /// <summary>
        /// مقدار ماموريت فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("ماموريت")]
        public Nullable<decimal> MahWorkMISSION { get; set; }

        /// <summary>
        /// مقدار مانده ي مرخصي فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("مانده مرخصي")]
        public Nullable<decimal> MahWorkMORKHASILEFT { get; set; }

        /// <summary>
        /// سهميه مرخصي فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("سهميه مرخصي")]
        public Nullable<decimal> MahWorkMORKHASIRATION { get; set; }

        /// <summary>
        /// تعداد شبکاري هاي فرد  در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("شبكاري")]
        public Nullable<decimal> MahWorkNIGHTWORK { get; set; }

        /// <summary>
        /// کسر کار فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("كسر كار كل")]
        public Nullable<decimal> MahWorkNONWORKTOTAL { get; set; }

        /// <summary>
        /// کسر کاري غيبت فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("غيبت")]
        public Nullable<decimal> MahWorkNW_ABSENT { get; set; }

        /// <summary>
        /// تعداد غيبت فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("تعداد غيبت")]
        public Nullable<decimal> MahWorkNW_ABSENTCNT { get; set; }

        /// <summary>
        /// کسر کاري تعجيل فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("تعجيل")]
        public Nullable<decimal> MahWorkNW_EARLY { get; set; }

        /// <summary>
        /// تعدادد تعجيل فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("تعداد تعجيل")]
        public Nullable<decimal> MahWorkNW_EARLYCNT { get; set; }

        /// <summary>
        /// کسر کاري خروج غيرمجاز فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("خروج غير مجاز")]
        public Nullable<decimal> MahWorkNW_LEAVENOTPERM { get; set; }

        /// <summary>
        /// کسر کاري تاخير فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("تاخير كل")]
        public Nullable<decimal> MahWorkNW_LATE { get; set; }

        /// <summary>
        /// تعداد تأخير فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("تعداد تأخير")]
        public Nullable<decimal> MahWorkNW_LATECNT { get; set; }

        /// <summary>
        /// تعداد خروج غير مجاز فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("تعداد خروج غير مجاز")]
        public Nullable<decimal> MahWorkNW_LEAVENOTPERMCNT { get; set; }

        /// <summary>
        /// کسر کاري ويژه فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("كسر كار ويژه")]
        public Nullable<decimal> MahWorkNW_SPECIAL { get; set; }

        /// <summary>
        /// مقدار مرخصي سالانه فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("مرخصي سالانه")]
        public Nullable<decimal> MahWorkORDMOR { get; set; }

        /// <summary>
        /// مقدار روزهاي با حقوق فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("روزهاي با حقوق")]
        public Nullable<decimal> MahWorkPAYINGDAYS { get; set; }

        /// <summary>
        /// حضورهاي فرد در روز ماموريت در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("حضور در ماموريت روزانه")]
        public Nullable<decimal> MahWorkPRESENCEINDMAM { get; set; }

        /// <summary>
        /// مقدار حضور فرد در روزهاي مرخصي در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("حضور در مرخصي  روزانه")]
        public Nullable<decimal> MahWorkPRESENCEINDMOR { get; set; }

        /// <summary>
        /// تعداد تاخير سرويس هاي فرد  در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("تاخير سرويس")]
        public Nullable<decimal> MahWorkSERVICELATE { get; set; }

        /// <summary>
        /// مقدار کل کارکرد روزانه فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("كل كاركرد")]
        public Nullable<decimal> MahWorkWORKTOTAL { get; set; }

        /// <summary>
        /// مقدار کاري حضور فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("حضور در محدوده كاري")]
        public Nullable<decimal> MahWorkWWORK { get; set; }

        /// <summary>
        /// مبلغ کرايه ي ساعتي فرد درماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("هزينه  اياب و ذهاب")]
        public Nullable<decimal> MahWorkSERVICEPRICE { get; set; }

        /// <summary>
        /// مبلغ ناهارهاي فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("هزينه غذا")]
        public Nullable<decimal> MahWorkMEALPRICE { get; set; }

        /// <summary>
        /// بيانگر اصلاحي بودن فرد در ماه جاري
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("اصلاح شده؟")]
        public Nullable<decimal> MahWorkEDITED { get; set; }

        /// <summary>
        /// مرخصي سالانه تعطيل که فرد استفاده کرده در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("مرخصي سالانه تعطيل استفاده شده")]
        public Nullable<decimal> MahWorkUseHoliday { get; set; }

        /// <summary>
        /// اضافه مرخصي ويژه فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("اضافه مرخصي ويژه")]
        public Nullable<decimal> MahWorkExtraMorSpecial { get; set; }

        /// <summary>
        /// کسر مرخصي ويژه فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("كسر مرخصي ويژه")]
        public Nullable<decimal> MahWorkKasrMorSpecial { get; set; }

        /// <summary>
        /// کد گروه کاري فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("کد گروه كاري")]
        public Nullable<decimal> MahWorkWorkGroup { get; set; }

        /// <summary>
        /// کد قسمت فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("كد قسمت")]
        public string MahWorkSection { get; set; }

        /// <summary>
        /// مقدار کاري طبق تقويم فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("كاركرد موظف طبق تقويم")]
        public Nullable<decimal> MahWorkCalWork { get; set; }

        /// <summary>
        /// اضافه کار تعطيل در ماموريت فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("اضافه كار تعطيل در ماموريت")]
        public Nullable<decimal> MahWorkEW_HoliInMission { get; set; }

        /// <summary>
        /// اضافه کاي عادي در ماموريت فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("اضافه كار غير تعطيل در ماموريت")]
        public Nullable<decimal> MahWorkEW_NormInMission { get; set; }

        /// <summary>
        /// مقدار اضافه کاري غير مجاز در وقفه فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("اضافه كاري غير مجاز در وقفه")]
        public Nullable<decimal> MahWorkEW_BreakNotPerm { get; set; }

        /// <summary>
        /// مقدار اضافه کاري مجاز در وقفه فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("اضافه كاري مجاز در وقفه")]
        public Nullable<decimal> MahWorkEW_BreakPerm { get; set; }

        /// <summary>
        /// مقدار پيش کار روزانه فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("بيش كاري")]
        public Nullable<decimal> MahWorkWork_Over { get; set; }

        /// <summary>
        /// مقدار کم کاري روزانه فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("كم كاري")]
        public Nullable<decimal> MahWorkWork_Less { get; set; }

        /// <summary>
        /// مقدار کاري در محدوده فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("كاركرد موظف")]
        public Nullable<decimal> MahWorkWorkBound { get; set; }

        /// <summary>
        /// مقدار استفاده شده از مرخصي باقيمانده از سال قبل فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("مقدار استفاده شده از مرخصي مانده از سال قبل")]
        public Nullable<decimal> MahWorkPYMorLeftUsed { get; set; }

        /// <summary>
        /// تعداد نوبتکاري هاي با درصد 10 فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("درصد نوبتکاري 10")]
        public Nullable<decimal> MahWorkPPERCENT1Cnt { get; set; }

        /// <summary>
        /// تعداد نوبتکاري هاي با درصد 15 فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("درصد نوبتکاري 15")]
        public Nullable<decimal> MahWorkPPERCENT2Cnt { get; set; }

        /// <summary>
        /// تعداد نوبتکاري هاي با درصد 22.5 فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("درصد نوبتکاري 22/5")]
        public Nullable<decimal> MahWorkPPERCENT3Cnt { get; set; }

        /// <summary>
        /// تعداد نوبتکاري هاي با درصد 35 فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("درصد نوبتکاري 35")]
        public Nullable<decimal> MahWorkPPERCENT4Cnt { get; set; }

        /// <summary>
        /// کد تقويم فرد در ماه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("كد تقويم")]
        public Nullable<decimal> MahWorkCalCode { get; set; }

        /// <summary>
        /// کاربري که آخرين بار اين ردیف را در ماه ويرايش کرده است
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("کاربر ويرايش کننده")]
        public string MahWorkLastEditUserCode { get; set; }

        /// <summary>
        /// تاریخ آخرین ویرایش رکورد 
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [SortableAttribute(true)]
        [DisplayName("تاريخ آخرين ويرايش")]
        public string MahWorkLastEditDate { get; set; }

        #endregion
    }
}
