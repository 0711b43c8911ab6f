#pragma warning disable 1591

namespace BRIRARIA.ReportGenerator.WinKart
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using BRIRARIA.ReportGenerator.Data.CustomAttribute;
    using System.ComponentModel;
    
    /// <summary>
    /// Serializable allows runtime serialization of the class. DataContract with IsReference=true
    /// makes DataContractSerializer write each instance once and refer to it by id after that, so
    /// shared or cyclic references survive a round trip without being copied. EntityObject supplies
    /// the entity-key plumbing that the EdmScalarProperty attributes below feed into.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [DisplayName("اطلاعات ورود و خروج")]
    public class IOInfo : EntityObject
    {
        /// <summary>
        /// PERNO, BEGINDATE and BEGINTIME are the only key properties, so a record's identity is
        /// that triple. For example, two entries by the same person on the same day differ only in
        /// BEGINTIME. Two objects with the same triple cannot both be attached to one
        /// ObjectContext.
        /// </summary>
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
        /// Dates are kept as strings, so whatever text the data source holds passes through
        /// unchanged. Any sort or comparison on this column works on that text, not on a parsed
        /// date.
        /// </summary>
        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName("تاريخ ورود")]
        [Browsable(true)]
        public string BEGINDATE
        {
            get;
            set;
        }
    
        /// <summary>
        /// IsNullable=false is declared only in the mapping metadata. The auto-property setter
        /// itself accepts null, so a missing key part shows up when the entity is used, not at
        /// assignment.
        /// </summary>
        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName("ساعت ورود")]
        [Browsable(true)]
        public string BEGINTIME
        {
            get;
            set;
        }
    
        /// <summary>
        /// The exit columns are nullable, while the entry columns are part of the key. A row can
        /// therefore exist with only its entry half filled in.
        /// </summary>
        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("تاريخ خروج")]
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
        [DisplayName("ساعت خروج")]
        [Browsable(true)]
        public string ENDTIME
        {
            get;
            set;
        }

        /// <summary>
        /// BBEGINTIME, BENDDATE and BENDTIME are a second set of time values, labelled by their
        /// display names as card-punch values. They sit alongside the main entry and exit columns,
        /// and nothing in this class derives one set from the other.
        /// </summary>
        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("ساعت ورود كارتزني")]
        [Browsable(true)]
        public string BBEGINTIME
        {
            get;
            set;
        }
    
        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("تاريخ خروج كارتزني")]
        [Browsable(true)]
        public string BENDDATE
        {
            get;
            set;
        }
    
        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("ساعت خروج كارتزني")]
        [Browsable(true)]
        public string BENDTIME
        {
            get;
            set;
        }
    
        /// <summary>
        /// Clock numbers are strings, while the gate codes below are decimals. A filter or join
        /// written against one kind must match that column's type.
        /// </summary>
        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("شماره ساعت ورود")]
        [Browsable(true)]
        public string BEGINCLOCK
        {
            get;
            set;
        }
    
        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("شماره ساعت خروج")]
        [Browsable(true)]
        public string ENDCLOCK
        {
            get;
            set;
        }
    
        /// <summary>
        /// DURATION is stored, not computed. Nothing here keeps it consistent with the begin and
        /// end values, so a report shows whatever value was loaded.
        /// </summary>
        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("مدت حضور")]
        [Browsable(true)]
        public Nullable<decimal> DURATION
        {
            get;
            set;
        }

        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("کد درگاه ورود")]
        [Browsable(true)]
        public Nullable<decimal> BeginComCode
        {
            get;
            set;
        }

        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("کد درگاه خروج")]
        [Browsable(true)]
        public Nullable<decimal> EndComCode
        {
            get;
            set;
        }

        /// <summary>
        /// FPM is a string column. Its display name ties it to fingerprint traffic, but its content
        /// is not checked here.
        /// </summary>
        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("تردد از طريق اثر انگشت")]
        [Browsable(true)]
        public string FPM
        {
            get;
            set;
        }
    
        /// <summary>
        /// EnterPicId and ExitPicId are int? rather than the decimal? used by the other numeric
        /// columns. They hold an identifier, not the picture data.
        /// </summary>
        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("تصوير ورود")]
        [Browsable(true)]
        public Nullable<int> EnterPicId
        {
            get;
            set;
        }
    
        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("تصوير خروج")]
        [Browsable(true)]
        public Nullable<int> ExitPicId
        {
            get;
            set;
        }
    
        /// <summary>
        /// LastEditUserCode and LastEditDate are not stamped by this class. They only carry what
        /// the data source or caller sets.
        /// </summary>
        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("کد کابر")]
        [Browsable(true)]
        public string LastEditUserCode
        {
            get;
            set;
        }

        [Sortable(true)]
        [DataMember()]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("تاريخ ويرايش")]
        [Browsable(true)]
        public string LastEditDate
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
    }
}
