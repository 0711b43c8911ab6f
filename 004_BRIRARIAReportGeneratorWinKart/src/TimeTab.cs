/*
 * Maps one row of detailed work-time calculation to an Entity Framework entity for the report
 * generator. Its key is wider than in the other WinKart entities: PerNo, CALCDATE, BEGINDATE,
 * BEGINTIME and STATUS together identify a row. The remaining columns carry the end of the span, a
 * stored duration, and optional sheet numbers and type codes for overtime, mission, leave, service
 * delay and suspension. Like the other entities it is pure data, with auto-properties only and no
 * computation or cross-column checks.
 */
#pragma warning disable 1591

namespace BRIRARIA.ReportGenerator.WinKart
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using BRIRARIA.ReportGenerator.Data.CustomAttribute;
    using System.ComponentModel;
    
    /// <summary>
    /// DataContract with IsReference=true keeps object identity through DataContractSerializer.
    /// Serializable covers runtime serialization of the same shape.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [DisplayName("جزئيات كاركرد")]
    public class TimeTab : EntityObject
    {
        /// <summary>
        /// The property is spelled PerNo here but PERNO in IOInfo and MORKHASI. Code that reaches
        /// columns by property name, such as reflection over these attributes, has to use the exact
        /// spelling for each class.
        /// </summary>
        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName("شماره پرسنلي")]
        [Browsable(true)]
        public string PerNo
        {
            get;
            set;
        }
    
        /// <summary>
        /// CALCDATE is part of the key, so recalculating the same span on a different date yields a
        /// separate row, not an overwrite.
        /// </summary>
        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName("تاريخ محاسبه")]
        [Browsable(true)]
        public string CALCDATE
        {
            get;
            set;
        }
    
        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName("تاريخ شروع")]
        [Browsable(true)]
        public string BEGINDATE
        {
            get;
            set;
        }
    
        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName("زمان شروع")]
        [Browsable(true)]
        public string BEGINTIME
        {
            get;
            set;
        }
    
        /// <summary>
        /// STATUS is a non-nullable decimal key part. Two rows for the same person, dates and begin
        /// time are distinct entities only when their STATUS differs.
        /// </summary>
        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName("وضعيت")]
        [Browsable(true)]
        public decimal STATUS
        {
            get;
            set;
        }
    
        /// <summary>
        /// DDESC is the free-text description column. It is named differently from Descript in the
        /// other two entities.
        /// </summary>
        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("توضيحات")]
        [Browsable(true)]
        public string DDESC
        {
            get;
            set;
        }
    
        /// <summary>
        /// DURATION is stored as loaded. It is not recomputed from the begin and end columns, so
        /// the two can disagree without this class noticing.
        /// </summary>
        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("طول مدت")]
        [Browsable(true)]
        public Nullable<decimal> DURATION
        {
            get;
            set;
        }
    
        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("تاريخ خاتمه")]
        [Browsable(true)]
        public string ENDDATE
        {
            get;
            set;
        }
    
        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("زمان خاتمه")]
        [Browsable(true)]
        public string ENDTIME
        {
            get;
            set;
        }
    
        /// <summary>
        /// Each sheet-code column is a nullable decimal. This class has no navigation property, so
        /// linking a code to its sheet, for example MORKHASISHEETCODE to a MORKHASI PAGENO, has to
        /// be done by a query outside this class.
        /// </summary>
        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("شماره برگه اضافه كار")]
        [Browsable(true)]
        public Nullable<decimal> EXTRAWORKSHEETCODE
        {
            get;
            set;
        }
    
        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("شماره برگه ماموريت")]
        [Browsable(true)]
        public Nullable<decimal> MAMURIATSHEETCODE
        {
            get;
            set;
        }
    
        /// <summary>
        /// MAMURIATTYPE and MORKHASITYPE are raw numeric codes with no meanings defined here, the
        /// same as TYPE in MORKHASI.
        /// </summary>
        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("نوع ماموريت")]
        [Browsable(true)]
        public Nullable<decimal> MAMURIATTYPE
        {
            get;
            set;
        }
    
        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("شماره برگه مرخصي")]
        [Browsable(true)]
        public Nullable<decimal> MORKHASISHEETCODE
        {
            get;
            set;
        }
    
        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("نوع مرخصي")]
        [Browsable(true)]
        public Nullable<decimal> MORKHASITYPE
        {
            get;
            set;
        }
    
        /// <summary>
        /// PRESENCETYPE is another undefined numeric code. Null means no value was loaded, which is
        /// a different state from zero.
        /// </summary>
        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("نوع حضور")]
        [Browsable(true)]
        public Nullable<decimal> PRESENCETYPE
        {
            get;
            set;
        }
    
        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("شماره برگه تاخير سرويس")]
        [Browsable(true)]
        public Nullable<decimal> SERVICELATESHEETCODE
        {
            get;
            set;
        }
    
        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("شماره برگه تعليق")]
        [Browsable(true)]
        public Nullable<decimal> SUSPENSIONSHEETCODE
        {
            get;
            set;
        }
    
        /// <summary>
        /// WORKINGINTERVAL is the last mapped column. It is a nullable decimal whose values this
        /// class neither limits nor checks.
        /// </summary>
        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("بازه كاري")]
        [Browsable(true)]
        public Nullable<decimal> WORKINGINTERVAL
        {
            get;
            set;
        }
    }
}
