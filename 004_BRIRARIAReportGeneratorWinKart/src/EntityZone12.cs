/*
 * Holds one row per person and work group as a plain Entity Framework entity. The personnel number
 * and the group name together form the entity key. First name, last name and a start and end date
 * are carried along as text. Each value lives in a private field behind its property, and the only
 * logic is an equality guard on the two key setters. Only the two key members carry DataMember, so
 * a data-contract serializer writes just those two, while the [Serializable] path works on every
 * field.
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
    [DisplayName("گروههای کاری")]
    public class EntityZone12 : EntityObject
    {
        #region Primitive Properties
    
        ///<summary>
        /// There are no comments for PersonPERNO in the schema.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        [DisplayName("شماره پرسنلي")]
        public string PersonPERNO
        {
            // The getter returns whatever was last stored, which is null on a new instance until a
            // value is assigned.
            get
            {
                return _PersonPERNO;
            }
            set
            {
                // Key member: the assignment runs only when the new string differs by ordinal
                // value. Setting "1001" over an existing "1001" leaves the field untouched, and
                // null over null is skipped. Null over "1001" still stores null, because the
                // non-null rule in the attribute is not checked here.
                if (_PersonPERNO != value)
                {
                    _PersonPERNO = value;
                }
            }
        }
        /// <summary>
        /// Serialization under [Serializable] works on fields like this one rather than on the
        /// property.
        /// </summary>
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
            // This member is outside the key and has no DataMember, so a data-contract serializer
            // leaves it out.
            get
            {
                return _PERSONFIRSTNAME;
            }
            set
            {
                // The value is stored without comparison or validation, so empty and null strings
                // are kept as given.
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
                _PERSONLASTNAME = value;
            }
        }
        private string _PERSONLASTNAME;
    
        ///<summary>
        /// There are no comments for PrjRuleBEGINDATE in the schema.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        [DisplayName("تاریخ شروع حکم کاری")]
        public string PrjRuleBEGINDATE
        {
            // The start date is held as text rather than DateTime, so no parsing or range check
            // happens on read or write.
            get
            {
                return _PrjRuleBEGINDATE;
            }
            set
            {
                _PrjRuleBEGINDATE = value;
            }
        }
        private string _PrjRuleBEGINDATE;
    
        ///<summary>
        /// There are no comments for PrjRuleENDDATE in the schema.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        [DisplayName("تاریخ خاتمه حکم کاری")]
        public string PrjRuleENDDATE
        {
            get
            {
                return _PrjRuleENDDATE;
            }
            set
            {
                // Nothing ties the end date to PrjRuleBEGINDATE, so an end earlier than the start
                // is stored as it is.
                _PrjRuleENDDATE = value;
            }
        }
        private string _PrjRuleENDDATE;
    
        ///<summary>
        /// There are no comments for WorkGrpName in the schema.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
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
                // This is the second half of the composite key with PersonPERNO. Two rows for the
                // same person differ only by this value, and the guard skips rewriting an
                // identical name.
                if (_WorkGrpName != value)
                {
                    _WorkGrpName = value;
                }
            }
        }
        /// <summary>
        /// This backing field is shared with no other member and is written only through
        /// WorkGrpName.
        /// </summary>
        private string _WorkGrpName;

        #endregion
    }
    
}
