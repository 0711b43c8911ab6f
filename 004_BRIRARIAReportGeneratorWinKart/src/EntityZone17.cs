/*
 * Represents one monthly row per person for reporting as an Entity Framework entity. It is keyed
 * by the personnel number, a decimal month and a nullable decimal type code. The amount and the
 * day count are nullable decimals, and the person's names are strings. Key setters skip rewriting
 * an equal value while the others overwrite. No member here carries DataMember, so under the
 * class's DataContract a data-contract serializer writes none of these properties, while the
 * [Serializable] path still covers the fields.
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
    [DisplayName("ماموریتهای پرسنل - ماهانه...")]
    public class EntityZone17 : EntityObject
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
            // The getter returns the stored string, which is null until it is assigned.
            get
            {
                return _PersonPERNO;
            }
            set
            {
                // This key setter writes only when the new string differs by ordinal value, so
                // reassigning the same number leaves the field untouched.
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
                // The value is overwritten unconditionally, and null or empty is kept as given.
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
                // No validation is done, so any string the caller supplies becomes the stored
                // surname.
                _PERSONLASTNAME = value;
            }
        }
        private string _PERSONLASTNAME;
    
        ///<summary>
        /// There are no comments for MahMamDTMMONTH in the schema.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        [DisplayName("ماه")]
        public decimal MahMamDTMMONTH
        {
            // The getter returns 0 on a new instance, because the field is a non-nullable decimal.
            get
            {
                return _MahMamDTMMONTH;
            }
            set
            {
                // Decimal equality ignores scale. If the field holds 5 and 5.0 is assigned, they
                // compare equal, so the field keeps 5. Nothing limits the range, so 0 is stored as
                // given.
                if (_MahMamDTMMONTH != value)
                {
                    _MahMamDTMMONTH = value;
                }
            }
        }
        private decimal _MahMamDTMMONTH;
    
        ///<summary>
        /// There are no comments for MahMamDTAMOUNT in the schema.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        [DisplayName("مقدار")]
        public Nullable<decimal> MahMamDTAMOUNT
        {
            get
            {
                // Null means unset and is distinct from 0, which is returned as an explicit zero.
                return _MahMamDTAMOUNT;
            }
            set
            {
                // The amount is written independently of MahMamDTDAYS, so the two are never
                // reconciled here.
                _MahMamDTAMOUNT = value;
            }
        }
        private Nullable<decimal> _MahMamDTAMOUNT;
    
        ///<summary>
        /// There are no comments for MahMamDTDAYS in the schema.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        [DisplayName("تعداد روز")]
        public Nullable<decimal> MahMamDTDAYS
        {
            get
            {
                return _MahMamDTDAYS;
            }
            set
            {
                // Any decimal is accepted, including fractions such as 1.5 and negatives, because
                // nothing restricts the value.
                _MahMamDTDAYS = value;
            }
        }
        private Nullable<decimal> _MahMamDTDAYS;
    
        ///<summary>
        /// There are no comments for MamuriatTypeCode in the schema.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        [DisplayName("نوع ماموريت")]
        public Nullable<decimal> MamuriatTypeCode
        {
            get
            {
                return _MamuriatTypeCode;
            }
            set
            {
                // This uses the lifted != on Nullable<decimal>. Null to null is skipped, null to 3
                // or 3 to null is written, and 3 to 3.00 counts as equal and is skipped.
                if (_MamuriatTypeCode != value)
                {
                    _MamuriatTypeCode = value;
                }
            }
        }
        /// <summary>
        /// This field starts as null, since Nullable&lt;decimal&gt; defaults to no value, even
        /// though the key attribute marks it non-nullable.
        /// </summary>
        private Nullable<decimal> _MamuriatTypeCode;

        #endregion
    }
    
}
