/*
 * Describes one per-period row per person for reports as an Entity Framework entity keyed by the
 * personnel number and a type name string. The numeric parts are an amount, a day count and a
 * period number, all nullable decimals, next to the person's names, group and section. Properties
 * are thin accessors over private fields, and only the two key setters compare before writing. The
 * amount, days, period and type name carry DataMember and make up the data-contract form, while
 * the personnel number and the other text members are left out of it.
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
    [DisplayName("مرخصی های پرسنل - دوره ای...")]
    public class EntityZone15 : EntityObject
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
            // The getter returns the stored string unchanged, or null before any assignment.
            get
            {
                return _PersonPERNO;
            }
            set
            {
                // This key setter skips the write when the new string is equal by ordinal value.
                // Case differences still count, so "p7" over "P7" is written.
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
                // The value is stored as given, with no null or length check.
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
                // This setter is unconditional, so assigning the same surname again simply
                // rewrites the field.
                _PERSONLASTNAME = value;
            }
        }
        private string _PERSONLASTNAME;
    
        ///<summary>
        /// There are no comments for PrdMorDtAmount in the schema.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        [DisplayName("مقدار")]
        public Nullable<decimal> PrdMorDtAmount
        {
            get
            {
                // Null means unset and is distinct from 0, which is returned as an explicit zero.
                return _PrdMorDtAmount;
            }
            set
            {
                // The amount is written independently of PrdMorDtDays and PrdMorDtPeriod, and
                // nothing recomputes one from another.
                _PrdMorDtAmount = value;
            }
        }
        private Nullable<decimal> _PrdMorDtAmount;
    
        ///<summary>
        /// There are no comments for PrdMorDtDays in the schema.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        [DisplayName("چند روز")]
        public Nullable<decimal> PrdMorDtDays
        {
            get
            {
                return _PrdMorDtDays;
            }
            set
            {
                // Any decimal is accepted, including fractions such as 0.5 and negatives, because
                // nothing restricts the value here.
                _PrdMorDtDays = value;
            }
        }
        private Nullable<decimal> _PrdMorDtDays;
    
        ///<summary>
        /// There are no comments for PrdMorDtPeriod in the schema.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        [DisplayName("دوره")]
        public Nullable<decimal> PrdMorDtPeriod
        {
            get
            {
                // The period is not part of the key. Two rows that differ only in this value have
                // the same key values: PersonPERNO and MorTypeName.
                return _PrdMorDtPeriod;
            }
            set
            {
                // Null clears the period, and any number, including 0, is stored as given.
                _PrdMorDtPeriod = value;
            }
        }
        private Nullable<decimal> _PrdMorDtPeriod;
    
        ///<summary>
        /// There are no comments for MorTypeName in the schema.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        [DisplayName("نوع مرخصي")]
        public string MorTypeName
        {
            get
            {
                return _MorTypeName;
            }
            set
            {
                // This key part is held as text, and the guard compares it by ordinal value. "Type
                // A" and "type a" differ, so the second is written, while null over null is
                // skipped.
                if (_MorTypeName != value)
                {
                    _MorTypeName = value;
                }
            }
        }
        /// <summary>
        /// This field starts as null on a new instance, even though the key attribute marks it
        /// non-nullable.
        /// </summary>
        private string _MorTypeName;
    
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
                // The group name is not a DataMember, so a data-contract serializer omits it.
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
