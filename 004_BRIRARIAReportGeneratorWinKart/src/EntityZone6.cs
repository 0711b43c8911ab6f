/*
 * Declares an Entity Framework entity type for a flat row of thirteen columns, identified jointly
 * by the decimal MorkhasiPAGENO and the string PersonPERNO. The other columns hold
 * Morkhasi-prefixed dates and times, person names, section and work-group names, and a type code
 * with its name. Every member is a plain auto-property with no logic. The attributes decide key
 * membership, nullability, visibility and serialization. Eight properties carry DataMember and
 * five do not, so DataContract serialization writes only part of the row.
 */
#pragma warning disable 1591

namespace BRIRARIA.ReportGenerator.WinKart
{

    /// <summary>
    /// DataContract with IsReference=true keeps shared instances as references in
    /// DataContractSerializer output. That serializer includes only the properties marked
    /// DataMember below. Serializable separately allows formatter-based serialization of the
    /// fields.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.ComponentModel.DisplayNameAttribute("برگه های استفاده نشده")]
    public class EntityZone6 : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Primitive Properties
        /// <summary>
        /// One of the two key parts, together with PersonPERNO. For example, page 5 for two
        /// different PersonPERNO values gives two distinct entities, while a repeat of both values
        /// gives one key. As a non-nullable decimal, it defaults to 0 on a new instance.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.ComponentModel.DisplayNameAttribute("شماره برگه")]
        public decimal MorkhasiPAGENO
        {
            get;
            set;
        }
    
        /// <summary>
        /// A nullable, non-key column separate from the key column PersonPERNO. Nothing in this
        /// class keeps the two values equal. It has no DataMember, so DataContractSerializer output
        /// leaves it out.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute("شماره پرسنلي اطلاعات ساعت كارتزني")]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string MorkhasiPERNO
        {
            get;
            set;
        }
    
        /// <summary>
        /// Dates are strings, so ordering on them is textual. Nothing here requires a begin value
        /// to be set alongside an end value, or requires begin to come before end.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.ComponentModel.DisplayNameAttribute("تاريخ شروع")]
        public string MorkhasiBEGINDATE
        {
            get;
            set;
        }
    
        /// <summary>
        /// Paired with MorkhasiBEGINDATE. Both are nullable, so either one, or both, may be null on
        /// a row.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.ComponentModel.DisplayNameAttribute("تاريخ خاتمه")]
        public string MorkhasiENDDATE
        {
            get;
            set;
        }
    
        /// <summary>
        /// A time string with the same textual-ordering caveat: "9:00" sorts after "10:00" unless
        /// values are zero-padded.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.ComponentModel.DisplayNameAttribute("ساعت شروع")]
        public string MorkhasiBEGINTIME
        {
            get;
            set;
        }
    
        /// <summary>
        /// Paired with MorkhasiBEGINTIME. The class does not check the two against each other.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.ComponentModel.DisplayNameAttribute("ساعت خاتمه")]
        public string MorkhasiENDTIME
        {
            get;
            set;
        }
    
        /// <summary>
        /// The second key part, alongside MorkhasiPAGENO. It carries no DataMember, so
        /// DataContractSerializer output holds only one of the two key values. IsNullable=false is
        /// metadata; the setter itself accepts null.
        /// </summary>
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.ComponentModel.DisplayNameAttribute("شماره پرسنلي")]
        public string PersonPERNO
        {
            get;
            set;
        }
    
        /// <summary>
        /// A name column without DataMember. It is nullable and stored unchanged.
        /// </summary>
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.ComponentModel.DisplayNameAttribute("نام")]
        public string PERSONFIRSTNAME
        {
            get;
            set;
        }
    
        /// <summary>
        /// Also without DataMember, like PERSONFIRSTNAME. It is nullable.
        /// </summary>
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.ComponentModel.DisplayNameAttribute("نام خانوادگي")]
        public string PERSONLASTNAME
        {
            get;
            set;
        }
    
        /// <summary>
        /// A nullable string that has DataMember, so it is included in DataContract output.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.ComponentModel.DisplayNameAttribute("قسمت")]
        public string SectionName
        {
            get;
            set;
        }
    
        /// <summary>
        /// A nullable string that has DataMember, like SectionName.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.ComponentModel.DisplayNameAttribute("گروه كاري")]
        public string WorkGrpName
        {
            get;
            set;
        }
    
        /// <summary>
        /// A nullable decimal code with DataMember. Its matching name sits in MorTypeName, but
        /// nothing in this class keeps the code and the name consistent.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.ComponentModel.DisplayNameAttribute("نوع مرخصي")]
        public global::System.Nullable<decimal> MorkhasiType
        {
            get;
            set;
        }
    
        /// <summary>
        /// The name partner of MorkhasiType, with no DataMember. As a result, serialized output
        /// carries the code but not this name.
        /// </summary>
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.ComponentModel.DisplayNameAttribute("نام مرخصي")]
        public string MorTypeName
        {
            get;
            set;
        }

        #endregion
    }

}
