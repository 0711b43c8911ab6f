#pragma warning disable 1591

namespace BRIRARIA.ReportGenerator.WinKart
{
    
    /// <summary>
    /// Serializable allows formatter-based serialization of the instance's fields, including the
    /// compiler-generated backing fields of the auto-properties. DataContract with IsReference=true
    /// makes the DataContractSerializer write an object seen twice as a reference, not as a second
    /// copy. Under DataContract that serializer writes only members marked DataMember, and no
    /// property in this class carries that attribute. The class-level DisplayName gives the type
    /// its caption in tools that read component-model attributes.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.ComponentModel.DisplayNameAttribute("کارتهای تعریف نشده")]
    public class EntityZone5 : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Primitive Properties
        /// <summary>
        /// First of the three properties flagged EntityKeyProperty=true; the other two are
        /// ClockDmpCLOCKDATE and ClockDmpCLOCKTIME. Entity identity comes from all three together.
        /// Two rows with the same card number but a different date or time are separate entities,
        /// while two with the same triple share one key. IsNullable=false is metadata only: the
        /// setter in this class accepts null without any check.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute("شماره كارت")]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public string ClockDmpKARTNO
        {
            get;
            set;
        }
    
        /// <summary>
        /// اين تاريخ است
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute("تاريخ")]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public string ClockDmpCLOCKDATE
        {
            // The date is held as a string, not as a date type, so sorting by it compares
            // character by character. That gives date order only when every value uses one
            // fixed-width layout. The getter and setter store and return the value unchanged, with
            // no parsing or validation.
            get;
            set;
        }
    
        /// <summary>
        /// اين زمان است
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute("زمان")]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public string ClockDmpCLOCKTIME
        {
            // Third key part, and it has the same string-ordering caveat as the date. For example,
            // "9:05" sorts after "10:00" because the character '9' is greater than '1', unless
            // values are zero-padded to a fixed width.
            get;
            set;
        }
    
        /// <summary>
        /// From this property through ClockDmpFPM, each column has Browsable(false), which hides it
        /// from component-model tools such as a PropertyGrid. The report generator's own attribute
        /// on the same column still says IsBrowsable = true. The two flags are set independently,
        /// so changing one does not affect the other. This column is nullable and is not part of
        /// the key.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DisplayNameAttribute("شماره پرسنلي")]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string ClockDmpPERNO
        {
            get;
            set;
        }
    
        /// <summary>
        /// A non-nullable decimal, so a new instance holds 0 here until a value is assigned, which
        /// matches IsNullable=false. It is not a key part, so two rows holding the same value here
        /// do not clash as entities.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DisplayNameAttribute("شماره ركورد")]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public decimal ClockDmpREC
        {
            get;
            set;
        }
    
        /// <summary>
        /// Like ClockDmpSPCARDTYPE, ClockDmpDECEMBER, ClockDmpINTELLIGENTLYANALYSED,
        /// ClockDmpUNCERTAIN and ClockDmpComCode, this is a Nullable&lt;decimal&gt;. It can be
        /// null, zero or any other number, and nothing in this class limits or interprets those
        /// values. Code that reads it must handle null before using the number.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DisplayNameAttribute("منتقل شده؟")]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<decimal> ClockDmpTRANSFERED
        {
            get;
            set;
        }
    
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DisplayNameAttribute("نوع كارت ويژه")]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<decimal> ClockDmpSPCARDTYPE
        {
            get;
            set;
        }
    
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DisplayNameAttribute("آخرين ماه است؟")]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<decimal> ClockDmpDECEMBER
        {
            get;
            set;
        }
    
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DisplayNameAttribute("تعيين هوشمند شده؟")]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<decimal> ClockDmpINTELLIGENTLYANALYSED
        {
            get;
            set;
        }
    
        /// <summary>
        /// A free-form nullable string. This class places no restriction on its length or content.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DisplayNameAttribute("ورود يا خروچ")]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string ClockDmpIO_TYPE
        {
            get;
            set;
        }
    
        /// <summary>
        /// Stored as a string, not a number, so any ordering or comparison on it is textual.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DisplayNameAttribute("شماره دستگاه")]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string ClockDmpMASHINNO
        {
            get;
            set;
        }
    
        /// <summary>
        /// A nullable string column kept separate from the key card number in ClockDmpKARTNO.
        /// Nothing here ties the two values together.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DisplayNameAttribute("شماره كارت ويژه")]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string ClockDmpSPECCARDNO
        {
            get;
            set;
        }
    
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DisplayNameAttribute("نامطمئن؟")]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<decimal> ClockDmpUNCERTAIN
        {
            get;
            set;
        }
    
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DisplayNameAttribute("کد درگاه")]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<decimal> ClockDmpComCode
        {
            get;
            set;
        }
    
        /// <summary>
        /// A nullable, non-key string that is stored and returned unchanged.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DisplayNameAttribute("كليد ساعت")]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string ClockDmpClockKey
        {
            get;
            set;
        }
    
        /// <summary>
        /// A nullable string and the last column with Browsable(false) paired with the report
        /// generator's IsBrowsable = true.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DisplayNameAttribute("تردد از طريق اثر انگشت")]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string ClockDmpFPM
        {
            get;
            set;
        }
    
        /// <summary>
        /// The only property in this class whose report-generator attribute has both IsBrowsable
        /// and IsSystemProperty set to false, as well as Browsable(false). It is also the only
        /// integer column; the other numeric columns are decimal. It is nullable and stays null
        /// until assigned.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = false, IsSystemProperty = false)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute("شناسه عکس در بانک اطلاعاتي عکس ها")]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> PicId
        {
            get;
            set;
        }

        #endregion

    }

}
