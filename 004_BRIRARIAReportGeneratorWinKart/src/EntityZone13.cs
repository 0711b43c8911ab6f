/*
 * Holds one per-day record per person for report output as an Entity Framework entity. Its key is
 * the personnel number paired with a calculation date stored as text. Alongside the key it carries
 * an amount, a type code kept as a nullable decimal, the person's names, a group and a section.
 * Properties only read and write private fields: the key setters skip identical values, and the
 * other setters overwrite. A data-contract serializer picks up only the date, the amount and the
 * type code, since the personnel number and the name, group and section members lack DataMember.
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
    [DisplayName("مرخصی های پرسنل - روزانه...")]
    public class EntityZone13 : EntityObject
    {
        #region Primitive Properties
    
        ///<summary>
        /// There are no comments for PersonPerNo in the schema.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        [DisplayName("شماره پرسنلي")]
        public string PersonPerNo
        {
            // The getter is a plain pass-through and returns null until a value is set.
            get
            {
                return _PersonPerNo;
            }
            set
            {
                // This key member has no DataMember, so it is not written by a data-contract
                // serializer; only the [Serializable] field path carries it. The guard compares
                // strings by ordinal value, so "A12" over "a12" counts as a change and is stored.
                if (_PersonPerNo != value)
                {
                    _PersonPerNo = value;
                }
            }
        }
        private string _PersonPerNo;
    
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
            // The getter returns null on a new instance until a name is assigned.
            get
            {
                return _PERSONFIRSTNAME;
            }
            set
            {
                // The value is overwritten unconditionally, unlike the key setters, and empty or
                // null is kept as given.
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
                // Nothing here checks length or content, so whatever the caller supplies becomes
                // the stored surname.
                _PERSONLASTNAME = value;
            }
        }
        private string _PERSONLASTNAME;
    
        ///<summary>
        /// There are no comments for DayMorDDate in the schema.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        [DisplayName("تاريخ محاسبه")]
        public string DayMorDDate
        {
            // This date is a key part held as text, so it is read back exactly as it was written.
            get
            {
                return _DayMorDDate;
            }
            set
            {
                // The guard compares text, not dates: "2020-01-05" and "2020-1-5" count as
                // different values, so the second would be stored.
                if (_DayMorDDate != value)
                {
                    _DayMorDDate = value;
                }
            }
        }
        private string _DayMorDDate;
    
        ///<summary>
        /// There are no comments for AMOUNTDailyMorDt in the schema.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        [DisplayName("مقدار")]
        public Nullable<decimal> AMOUNTDailyMorDt
        {
            get
            {
                // Null means no value was supplied and is distinct from 0. Assigning 0 stores an
                // explicit zero, and assigning null clears it.
                return _AMOUNTDailyMorDt;
            }
            set
            {
                // No sign or range check is made, so negative amounts such as -1.5 are stored as
                // given.
                _AMOUNTDailyMorDt = value;
            }
        }
        private Nullable<decimal> _AMOUNTDailyMorDt;
    
        ///<summary>
        /// There are no comments for MorkhasiTypeCode in the schema.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        [DisplayName("نوع مرخصي")]
        public Nullable<decimal> MorkhasiTypeCode
        {
            get
            {
                return _MorkhasiTypeCode;
            }
            set
            {
                // The type code is stored as a decimal number, not text. Fractions such as 2.5 or
                // negatives are accepted, since nothing here restricts them.
                _MorkhasiTypeCode = value;
            }
        }
        private Nullable<decimal> _MorkhasiTypeCode;
    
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
                // This member is outside the key and has no DataMember here, so a data-contract
                // serializer omits it.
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
