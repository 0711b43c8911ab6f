/*
 * Maps an hourly leave sheet, as its display name says, to an Entity Framework entity exposed to
 * the report generator through the same attribute pattern as the other WinKart entities. The
 * entity key is the pair PAGENO and PERNO, and every other column is nullable. All members are
 * auto-properties with no logic, so the values, including dates and times kept as text, come
 * through exactly as loaded.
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
    /// IsReference=true makes DataContractSerializer preserve object identity, so one instance
    /// reached by several paths is serialized once and referenced after that.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [DisplayName("برگه مرخصي ساعتي")]
    public class MORKHASI : EntityObject
    {
        /// <summary>
        /// PAGENO is a non-nullable decimal and, with PERNO, is one of the only two key properties.
        /// The same sheet number under two personnel numbers counts as two distinct entities.
        /// </summary>
        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName("شماره برگه")]
        [Browsable(true)]
        public decimal PAGENO
        {
            get;
            set;
        }
    
        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName("شماره پرسنلي")]
        [Browsable(true)]
        public string PERNO
        {
            get;
            set;
        }
    
        /// <summary>
        /// Begin and end dates and times are separate string columns. Any span between them has to
        /// be worked out outside this class, because no duration is stored or computed here.
        /// </summary>
        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("ساعت شروع")]
        [Browsable(true)]
        public string BEGINTIME
        {
            get;
            set;
        }
    
        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("توضيحات")]
        [Browsable(true)]
        public string Descript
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
        [DisplayName("ساعت خاتمه")]
        [Browsable(true)]
        public string ENDTIME
        {
            get;
            set;
        }
    
        /// <summary>
        /// INDECISIVE is a nullable decimal, not a bool. Null, zero and any other value are kept as
        /// distinct states, and no mapping between them is made here.
        /// </summary>
        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("غير قطعي؟")]
        [Browsable(true)]
        public Nullable<decimal> INDECISIVE
        {
            get;
            set;
        }
    
        /// <summary>
        /// RECDATE is a string like the other dates, with no format enforced.
        /// </summary>
        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("تاريخ درخواست")]
        [Browsable(true)]
        public string RECDATE
        {
            get;
            set;
        }
    
        /// <summary>
        /// TYPE is a numeric code whose meanings are not defined in this class. Reports get the raw
        /// number unless they translate it elsewhere.
        /// </summary>
        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("نوع مرخصي")]
        [Browsable(true)]
        public Nullable<decimal> TYPE
        {
            get;
            set;
        }
    }
}
