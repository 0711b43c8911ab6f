/*
 * Declares the WorkGrp entity, a flat record of work-group settings. Entity Framework maps it to
 * the WorkGrp type of the DorvavelModel conceptual model, and the report generator reads it
 * through its attributes. The class holds no logic: every member is an auto-property, so values
 * pass through unchanged and nothing checks ranges, pairs or cross-field rules. CODE is the single
 * key and the only non-nullable column. Every other number is Nullable<decimal> and every text
 * value is a string, so a new instance starts with CODE at 0 and everything else null. Each
 * property carries the same set of display and report attributes and differs only in its Persian
 * DisplayName label.
 */
namespace BRIRARIA.ReportGenerator.WinKart {
    using BRIRARIA.ReportGenerator.Data.CustomAttribute;
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// Entity class for one work group; the class-level DisplayName label reads "work groups".
    /// EntityObject supplies the Entity Framework entity state and key handling. DataContract with
    /// IsReference=true makes DataContractSerializer write a shared instance once and refer back to
    /// it afterwards, instead of copying it at each occurrence. EdmEntityTypeAttribute binds the
    /// class to the conceptual type by the namespace and name given. Property names must match the
    /// conceptual model exactly, including the mixed casing used further down.
    /// </summary>
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DorvavelModel", Name="WorkGrp")]
    [DisplayName(@"گروههاي كاري")]
    public class WorkGrp : EntityObject {
        /// <summary>
        /// The entity key, labelled "work group code", and the only property with IsNullable=false.
        /// Being a plain decimal, it reads 0 on a freshly constructed WorkGrp until it is set. An
        /// ObjectContext tracks at most one object per key value, so two groups given the same CODE
        /// cannot both be attached to one context.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName(@"كد گروه كاري")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public decimal CODE {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "needs overtime permit?". The label asks a yes/no question, but the value is a
        /// nullable decimal, and nothing in this class says which numbers mean yes. Null is a third
        /// state, distinct from any number.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"نياز به مجوز اضافه كار دارد؟")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> ADDPERMIT {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "order of monthly overtime adjusted with absence". It is kept as text; the
        /// format of that order is not defined in this class. It belongs with G_Mah_Rate,
        /// G_Mah_Bound and G_Mah_Condition further down, which hold the rate, cap and condition for
        /// the same adjustment.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"ترتيب اضافه كاري در ماه با غيبت تعديل گردد")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.String GMR_PRIO {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "work calendar code". Only the number is stored; no navigation property to a
        /// calendar entity exists here, so resolving the calendar is left to callers. Null allows a
        /// group with no calendar code at all.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"کد تقويم كاري")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> CALCODE {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "overtime adjusted with unauthorized exit", on a daily basis. EDR_PRIO,
        /// E_Day_Bound and E_Day_Condition hold the order, cap and condition of the same
        /// adjustment. E_MAH_RATE is its monthly counterpart.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"اضافه كار با خروج غير مجاز تعديل گردد")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> E_DAY_RATE {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "monthly overtime adjusted with unauthorized exit". It is the monthly twin of
        /// E_DAY_RATE, with EMR_PRIO, E_Mah_Bound and E_Mah_Condition as its order, cap and
        /// condition.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"اضافه كار در ماه با خروج غير مجاز تعديل گردد")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> E_MAH_RATE {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "allowed early leave". The unit is not fixed by this class. LATE_IN is the
        /// matching allowance for arrival, and ta_Ramezan holds a separate early-leave value for
        /// Ramadan.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"تعجيل مجاز")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> EARLY_OUT {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "order of overtime adjusted with unauthorized exit". It is stored as text, like
        /// every other *_PRIO property, rather than as a number.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"ترتيب اضافه كار با خروج غير مجاز تعديل گردد")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.String EDR_PRIO {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "order of monthly overtime adjusted with unauthorized exit". It pairs with
        /// E_MAH_RATE, as EDR_PRIO pairs with E_DAY_RATE.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"ترتيب اضافه كار در ماه با خروج غير مجاز تعديل گردد")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.String EMR_PRIO {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "floating calendar?", a yes/no question held as a nullable decimal. FLOATVAL
        /// carries the floating amount and OverFloat its ceiling.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"تقويم شناور؟")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> FLOATCAL {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "floating calendar amount". Unlike most amounts here it is a string, so any
        /// reader that needs a number must parse it. Null and an empty string are different values
        /// to this property.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"مقدار تقويم شناور")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.String FLOATVAL {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "work group type". It is a numeric code with no enum attached, so the set of
        /// valid type numbers is not enforced here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"نوع گروه كاري")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> GROUPTYPE {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "allowed work shortfall per day", the daily tolerance that KASR_MOR and
        /// KASR_TAT relate to.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"كسر كار مجاز در روز")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> KASR_M_DAY {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "work shortfall affects the amount of leave". Like the other flag-style
        /// settings, it is a nullable decimal whose yes and no values are not defined in this
        /// class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"كسر كار باعث ميزان مرخصي ميگردد")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> KASR_MOR {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "work shortfall reduces the related holiday", the companion of KASR_MOR for
        /// holidays instead of leave.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"كسر کار باعث كاهش تعطيل متعلقه")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> KASR_TAT {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "allowed lateness". It is the arrival-side counterpart of EARLY_OUT. The
        /// TAKHIR* properties further down hold the limits on lateness beyond this allowance.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"تاخير مجاز")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> LATE_IN {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "length of holiday day, month or period 1". It is the first of twelve numbered
        /// slots, M_PARAM1 to M_PARAM12, one per month or period. They are separate properties, not
        /// an array, so code that walks them must name each slot or look them up by name.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"طول روز تعطيل ماه يا دوره 1")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> M_PARAM1 {
            get;
            set;
        }
        
        /// <summary>
        /// Holiday-day length for month or period 2; same type and attributes as the other M_PARAM
        /// slots.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"طول روز تعطيل ماه يا دوره 2")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> M_PARAM2 {
            get;
            set;
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"طول روز تعطيل ماه يا دوره 3")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> M_PARAM3 {
            get;
            set;
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"طول روز تعطيل ماه يا دوره 4")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> M_PARAM4 {
            get;
            set;
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"طول روز تعطيل ماه يا دوره 5")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> M_PARAM5 {
            get;
            set;
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"طول روز تعطيل ماه يا دوره 6")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> M_PARAM6 {
            get;
            set;
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"طول روز تعطيل ماه يا دوره 7")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> M_PARAM7 {
            get;
            set;
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"طول روز تعطيل ماه يا دوره 8")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> M_PARAM8 {
            get;
            set;
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"طول روز تعطيل ماه يا دوره 9")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> M_PARAM9 {
            get;
            set;
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"طول روز تعطيل ماه يا دوره 10")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> M_PARAM10 {
            get;
            set;
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"طول روز تعطيل ماه يا دوره 11")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> M_PARAM11 {
            get;
            set;
        }
        
        /// <summary>
        /// The twelfth and last holiday-day length slot. No thirteenth slot exists, so anything
        /// indexed by period must stay within 1 to 12.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"طول روز تعطيل ماه يا دوره 12")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> M_PARAM12 {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "entitled leave per month". MAXTRANS, MMaxTrans and their minimum partners
        /// govern how leave balances carry forward.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"مرخصي استحقاقي در ماه")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> MAH_ABS_OK {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "work group name". It is nullable even though CODE is required, so a group can
        /// exist with no name; displays that show it should allow for null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"نام گروه كاري")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.String NAME {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "maximum work done". It pairs with MIN_KARKARD. The setters accept any values,
        /// so keeping the minimum at or below the maximum is up to whatever fills them.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"حداكثر كاركرد")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> MAX_KARKARD {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "minimum work done", the lower partner of MAX_KARKARD.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"حداقل كاركرد")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> MIN_KARKARD {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "shift work percentage". Whether it is held as 0 to 100 or as a fraction is not
        /// fixed by this class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"درصد نوبتكاري")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> PPERCENT {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "overtime adjusted with lateness", on a daily basis. TDR_PRIO, T_Day_Bound and
        /// T_Day_Condition hold its order, cap and condition.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"اضافه كار با تاخير تعديل گردد")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> T_DAY_RATE {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "monthly overtime adjusted with lateness". TMR_PRIO, T_Mah_Bound and
        /// T_Mah_Condition complete this monthly group.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"اضافه كار در ماه با تاخير تعديل گردد")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> T_MAH_RATE {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "maximum time of each lateness", a per-incident limit. TAKHIRCNT limits how
        /// many incidents occur and TAKHIRTOT limits their total time.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"حداكثر زمان هر تاخير")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> TAKHIR_AMOUNT {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "maximum number of latenesses".
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"حداكثر تعداد تاخيرها")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> TAKHIRCNT {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "status of latenesses". It is a numeric code whose meanings are not listed
        /// here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"وضعيت تاخيرها")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> TAKHIRSTAT {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "ceiling on total lateness time", the summed counterpart of the per-incident
        /// TAKHIR_AMOUNT.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"سقف زمان تاخير ها")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> TAKHIRTOT {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "maximum holidays during leave".
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"حداكثر تعطيلات حين مرخصي")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> TATS_IN_MORKHASI {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "order of monthly overtime adjusted with lateness", stored as text like the
        /// other order settings.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"ترتيب اضافه كار در ماه با تاخير تعديل گردد")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.String TMR_PRIO {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "order of overtime adjusted with lateness", the daily partner of TMR_PRIO.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"ترتيب اضافه كار با تاخير تعديل گردد")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.String TDR_PRIO {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "minimum normal overtime before", the lower limit for overtime ahead of the
        /// shift. E_N_MINAFTER covers after the shift, and E_H_MIN covers holidays.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"حداقل اضافه كارعادي  قبل")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> E_N_MINBEFORE {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "minimum normal overtime after", the after-shift partner of E_N_MINBEFORE.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("حداقل اضافه كارعادي بعد\t")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> E_N_MINAFTER {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "minimum holiday overtime".
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"حداقل اضافه كار تعطيل")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> E_H_MIN {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "maximum leave transferable to next year". Its minimum partner is MinTrans
        /// further down. AdjustMaxMinTrans controls adjusting both against the hire date.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"حداكثر مرخصي قابل انتقال به سال بعد")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> MAXTRANS {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "with meal cost calculation". The three CALCMEALE* properties that follow
        /// narrow it to overtime before the shift, after the shift, and on holidays.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"با احتساب هزينه غذا")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> CALCMEAL {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "during overtime before", one of the three meal-cost cases under CALCMEAL.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"در حين اضافه كار قبل")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> CALCMEALEBEFORE {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "during overtime after", the after-shift meal-cost case.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"در حين اضافه كار بعد")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> CALCMEALEAFTER {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "during holiday overtime", the holiday meal-cost case.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"در حين اضافه كار تعطيل")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> CALCMEALEHOLIDAY {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "with commute cost calculation", a flag-style setting held as a nullable
        /// decimal.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"با احتساب هزينه اياب و ذهاب")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> CALCSERVICE {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "cap of overtime adjusted with lateness", the daily cap for T_DAY_RATE. The
        /// mixed-case name must be used exactly as spelled, because Entity Framework matches it by
        /// name.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"سقف اضافه كار با تاخير تعديل گردد")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> T_Day_Bound {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "condition of overtime adjusted with lateness". It is held as a number, so the
        /// condition is a code rather than an expression.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"شرط اضافه كار با تاخير تعديل گردد")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> T_Day_Condition {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "cap of overtime adjusted with unauthorized exit", the daily cap for
        /// E_DAY_RATE.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"سقف اضافه كار با خروج غير مجاز تعديل گردد")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> E_Day_Bound {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "condition of overtime adjusted with unauthorized exit", the daily condition
        /// code for E_DAY_RATE.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"شرط اضافه كار با خروج غير مجاز تعديل گردد")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> E_Day_Condition {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "cap of monthly overtime adjusted with lateness", belonging to T_MAH_RATE.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"سقف اضافه كار در ماه با تاخير تعديل گردد")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> T_Mah_Bound {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "condition of monthly overtime adjusted with lateness", belonging to
        /// T_MAH_RATE.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"شرط اضافه كار در ماه با تاخير تعديل گردد")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> T_Mah_Condition {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "cap of monthly overtime adjusted with unauthorized exit", belonging to
        /// E_MAH_RATE.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"سقف اضافه كار در ماه با خروج غير مجاز تعديل گردد")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> E_Mah_Bound {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "condition of monthly overtime adjusted with unauthorized exit", belonging to
        /// E_MAH_RATE.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"شرط اضافه كار در ماه با خروج غير مجاز تعديل گردد")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> E_Mah_Condition {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "monthly overtime adjusted with absence". The absence family has only monthly
        /// members: GMR_PRIO, G_Mah_Bound and G_Mah_Condition exist, but no daily rate, cap or
        /// condition does.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"اضافه كار در ماه با غيبت تعديل گردد")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> G_Mah_Rate {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "cap of monthly overtime adjusted with absence".
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"سقف اضافه كار در ماه با غيبت تعديل گردد")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> G_Mah_Bound {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "condition of monthly overtime adjusted with absence".
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"شرط اضافه كار در ماه با غيبت تعديل گردد")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> G_Mah_Condition {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "presence during break".
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"حضور در وقفه")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> Atten_In_Break {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "meal duration". Dec_Meal_Absence says whether this duration is taken off
        /// absence.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"مدت صرف غذا")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> MealDuration {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "meal duration is deducted from absence", a flag-style value tied to
        /// MealDuration.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"مدت صرف غذا از غيبت کسر شود")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> Dec_Meal_Absence {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "maximum leave transferable to next month", the monthly counterpart of
        /// MAXTRANS. Its minimum partner is MMinTrans.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"حداكثر مرخصي قابل انتقال به ماه بعد")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> MMaxTrans {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "minimum leave transferable to next month". Nothing here checks that it stays
        /// at or below MMaxTrans.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"حداقل مرخصي قابل انتقال به ماه بعد")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> MMinTrans {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "smart assignment type", a numeric code with no listed values.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"نوع تعيين هوشمند")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> IntelligentType {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "Ramadan early leave", a separate allowance alongside EARLY_OUT.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"تعجيل ماه رمضان")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> ta_Ramezan {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "total of shortfall amounts beyond which it counts as absence". It works with
        /// AbsentOption, which labels the single amount beyond which shortfall becomes absence.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"جمع مقادير ي کسرکار که بيش از غيبت  است")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> SumAbsent {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "amounts beyond which it counts as absence", the per-case partner of SumAbsent.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"مقاديري که بيش از آن غيبت است")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> AbsentOption {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "total shortfall up to which it counts as leave". MaxMPNonWorkState decides
        /// what happens once the total passes this ceiling.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"جمع کسر کاري که تا آن ميزان مرخصي محسوب ميشود")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> MaxMPNonWork {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "minimum leave transferable to next year", the lower partner of MAXTRANS.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"حداقل مرخصي قابل انتقال به سال بعد")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> MinTrans {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "ceiling on hourly leave forgiveness".
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"سقف بخشودگي مرخصي ساعتي")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> Imp_HurOrdMor {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "if shortfall exceeds the ceiling, do not count it as leave". It pairs with
        /// MaxMPNonWork. This yes/no setting is held as a string, unlike the decimal flags
        /// elsewhere, so readers must compare text.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"اگر کسر کار از سقف بيشتر شد مرخصي محسوب نشود")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.String MaxMPNonWorkState {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "pattern group code". It has the same numeric type as CODE, but no association
        /// is declared, so nothing here ties it to an existing group.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"کد گروه الگو")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> PatternCode {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "required work, month or period 1". It is the first of twelve slots, WorkBound1
        /// to WorkBound12, that run in parallel with the M_PARAM holiday slots.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"کارکرد موظف ماه يا دوره 1")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> WorkBound1 {
            get;
            set;
        }
        
        /// <summary>
        /// Required work for month or period 2; same type and attributes as the other WorkBound
        /// slots.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"کارکرد موظف ماه يا دوره 2")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> WorkBound2 {
            get;
            set;
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"کارکرد موظف ماه يا دوره 3")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> WorkBound3 {
            get;
            set;
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"کارکرد موظف ماه يا دوره 4")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> WorkBound4 {
            get;
            set;
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"کارکرد موظف ماه يا دوره 5")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> WorkBound5 {
            get;
            set;
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"کارکرد موظف ماه يا دوره 6")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> WorkBound6 {
            get;
            set;
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"کارکرد موظف ماه يا دوره 7")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> WorkBound7 {
            get;
            set;
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"کارکرد موظف ماه يا دوره 8")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> WorkBound8 {
            get;
            set;
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"کارکرد موظف ماه يا دوره 9")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> WorkBound9 {
            get;
            set;
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"کارکرد موظف ماه يا دوره 10")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> WorkBound10 {
            get;
            set;
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"کارکرد موظف ماه يا دوره 11")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> WorkBound11 {
            get;
            set;
        }
        
        /// <summary>
        /// The twelfth and last required-work slot, matching M_PARAM12 as the end of the period
        /// range.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"کارکرد موظف ماه يا دوره 12")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> WorkBound12 {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "order of monthly overtime adjusted with early leave". It opens the early-leave
        /// family together with S_Mah_Rate, S_Mah_Bound and S_Mah_Condition.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"ترتيب اضافه کار در ماه با تعجيل تعديل گردد")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.String SMR_PRIO {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "monthly overtime adjusted with early leave".
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"اضافه کار در ماه با تعجيل تعديل گردد")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> S_Mah_Rate {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "cap of monthly overtime adjusted with early leave".
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"سقف اضافه کار در ماه با تعجيل تعديل گردد")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> S_Mah_Bound {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "condition of monthly overtime adjusted with early leave".
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"شرط اضافه کار در ماه با تعجيل تعديل گردد")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> S_Mah_Condition {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "order of overtime adjusted with early leave". It is the daily counterpart of
        /// SMR_PRIO, kept as text.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"ترتيب اضافه کار با تعجيل تعديل گردد")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.String SDR_PRIO {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "overtime adjusted with early leave", on a daily basis. S_Day_Bound and
        /// S_Day_Condition hold its cap and condition.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"اضافه کار با تعجيل تعديل گردد")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> S_Day_Rate {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "cap of overtime adjusted with early leave".
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"سقف اضافه کار با تعجيل تعديل گردد")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> S_Day_Bound {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "condition of overtime adjusted with early leave". This completes the
        /// early-leave family, the only one besides lateness and unauthorized exit with both daily
        /// and monthly members.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"شرط اضافه کار با تعجيل تعديل گردد")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> S_Day_Condition {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "floating ceiling". It is a decimal cap for the floating calendar, whose own
        /// amount, FLOATVAL, is held as text.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"سقف شناوري")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> OverFloat {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "condition for pairing entries and exits in hourly mode without a calendar". It
        /// is a numeric code.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"شرط جفت کردن ورود و خروجها در ساعتي بدون تقويم")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> IOPairing {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "gap between the end of the day and the last exit after it".
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"فاصله پايان روز و آخرين خروج بعد از آن")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> LastExitEndDay {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "adjust the ceiling and floor of the leave balance by hire date", a flag-style
        /// setting covering the MAXTRANS and MinTrans pair.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"تعديل سقف و کف مانده مرخصي نسبت به تاريخ استخدام")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> AdjustMaxMinTrans {
            get;
            set;
        }
        
        /// <summary>
        /// Labelled "condition for not counting the leave balance of previous months or periods".
        /// It is the last setting in the class and, like the rest, a nullable decimal.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName(@"شرط به حساب نیامدن مانده مرخصی ماه/دوره های قبل")]
        [SortableAttribute(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Browsable(true)]
        public global::System.Nullable<decimal> MandeMorFromSysP {
            get;
            set;
        }
    }
}
