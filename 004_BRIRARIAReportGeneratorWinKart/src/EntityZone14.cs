/*
 * Maps one monthly row per person for reporting as an Entity Framework entity with a three-part
 * key. The key parts are the personnel number, a decimal month and a nullable decimal type code.
 * The value members are an amount and a day count, both nullable decimals, plus strings for the
 * names, group and section. Key setters write only when the new value differs and the others
 * always write, and no setter validates ranges. The month, amount, days and type code form the
 * DataMember set, so a data-contract serializer leaves out the personnel number and the text
 * members.
 */
namespace BRIRARIA.ReportGenerator.WinKart
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using BRIRARIA.ReportGenerator.Data.CustomAttribute;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [DisplayName("مرخصی های پرسنل - ماهانه...")]
    public class EntityZone14 : EntityObject
    {
        #region Primitive Properties
    
        ///<summary>
        /// There are no comments for PersonPERNO in the schema.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        [DisplayName("شماره پرسنلي")]
        public string PersonPERNO
        {
            get
            {
                return _PersonPERNO;
            }
            set
            {
                // This member is part of the key but has no DataMember. The guard skips a write
                // only when the new string is equal by ordinal value to the stored one.
                if (_PersonPERNO != value)
                {
                    _PersonPERNO = value;
                }
            }
        }
        private string _PersonPERNO;
    
        ///<summary>
        /// There are no comments for PERSONFIRSTNAME in the schema.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        [DisplayName("نام")]
        public string PERSONFIRSTNAME
        {
            get
            {
                return _PERSONFIRSTNAME;
            }
            set
            {
                // The value is stored as given, with no trimming or null check.
                _PERSONFIRSTNAME = value;
            }
        }
        private string _PERSONFIRSTNAME;
    
        ///<summary>
        /// There are no comments for PERSONLASTNAME in the schema.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        [DisplayName("نام خانوادگي")]
        public string PERSONLASTNAME
        {
            get
            {
                return _PERSONLASTNAME;
            }
            set
            {
                // This setter is unconditional, like every setter here that is not a key.
                _PERSONLASTNAME = value;
            }
        }
        private string _PERSONLASTNAME;
    
        ///<summary>
        /// There are no comments for MahMorDtMMonth in the schema.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        [DisplayName("ماه")]
        public decimal MahMorDtMMonth
        {
            // The getter returns 0 on a new instance, because a non-nullable decimal field
            // defaults to zero.
            get
            {
                return _MahMorDtMMonth;
            }
            set
            {
                // Decimal comparison ignores scale. If the field holds 3 and 3.00 is assigned,
                // they compare equal, so the field keeps 3. Nothing limits the range, so 0 or 13
                // are stored as given.
                if (_MahMorDtMMonth != value)
                {
                    _MahMorDtMMonth = value;
                }
            }
        }
        /// <summary>
        /// This field is non-nullable, unlike the other numeric members of this type.
        /// </summary>
        private decimal _MahMorDtMMonth;
    
        ///<summary>
        /// There are no comments for MahMorDtAmount in the schema.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        [DisplayName("مقدار مرخصي")]
        public Nullable<decimal> MahMorDtAmount
        {
            get
            {
                // Null and 0 are different states: null leaves the amount unset, while 0 records
                // an explicit zero.
                return _MahMorDtAmount;
            }
            set
            {
                // The amount is written without reference to MahMorDtDays, so the two may
                // disagree.
                _MahMorDtAmount = value;
            }
        }
        private Nullable<decimal> _MahMorDtAmount;
    
        ///<summary>
        /// There are no comments for MahMorDtDays in the schema.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        [DisplayName("تعداد روز")]
        public Nullable<decimal> MahMorDtDays
        {
            get
            {
                return _MahMorDtDays;
            }
            set
            {
                // No link to the amount is enforced. A day count of 2 with an amount of 0 is
                // stored as given, as is a negative count.
                _MahMorDtDays = value;
            }
        }
        private Nullable<decimal> _MahMorDtDays;
    
        ///<summary>
        /// There are no comments for MahMorDtMorkhasiCode in the schema.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        [DisplayName("نوع مرخصي")]
        public Nullable<decimal> MahMorDtMorkhasiCode
        {
            get
            {
                return _MahMorDtMorkhasiCode;
            }
            set
            {
                // This uses the lifted != on Nullable<decimal>. Null to null is equal and skipped,
                // null to 4 or 4 to null is unequal and written, and 4 to 4.0 is equal and
                // skipped. Although the member is marked non-nullable for the mapping, its type
                // still accepts null.
                if (_MahMorDtMorkhasiCode != value)
                {
                    _MahMorDtMorkhasiCode = value;
                }
            }
        }
        /// <summary>
        /// This field starts as null on a new instance, since Nullable&lt;decimal&gt; defaults to
        /// no value.
        /// </summary>
        private Nullable<decimal> _MahMorDtMorkhasiCode;
    
        ///<summary>
        /// There are no comments for WorkGrpName in the schema.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        [DisplayName("گروه کاری")]
        public string WorkGrpName
        {
            get
            {
                return _WorkGrpName;
            }
            set
            {
                // This member is outside the key, so rows that differ only in group name would
                // share the same key values.
                _WorkGrpName = value;
            }
        }
        private string _WorkGrpName;
    
        ///<summary>
        /// There are no comments for SectionName in the schema.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        [DisplayName("قسمت")]
        public string SectionName
        {
            get
            {
                return _SectionName;
            }
            set
            {
                // Section text is overwritten unconditionally, and null or empty is kept as given.
                _SectionName = value;
            }
        }
        private string _SectionName;

        #endregion
    }
    
}
