/*
 * Declares an Entity Framework entity type for a row of eleven columns. They are a person number,
 * begin and end dates and times in two parallel sets (plain and B-prefixed), begin and end clock
 * identifiers, and a nullable decimal duration. Every property is flagged EntityKeyProperty=true.
 * Entity identity therefore depends on the whole row, and a change to any single column, the
 * duration included, gives a different key. The class holds no logic; its auto-properties only
 * store values described by their attributes.
 */
#pragma warning disable 1591

namespace BRIRARIA.ReportGenerator.WinKart
{
    /// <summary>
    /// As with the other entity types here, DataContract with IsReference=true preserves references
    /// in DataContractSerializer output. Only the DataMember-marked properties below are written.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.ComponentModel.DisplayNameAttribute("ورود و خروج")]
    public class IoRecords : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// The only property in this class without DataMember and the only one whose
        /// report-generator attribute sets IsSystemProperty = false. It is still a key part, so
        /// DataContractSerializer output leaves out one component of the key.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute("شماره پرسنلي")]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = false)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public string IoInfoPerno
        {
            get;
            set;
        }
    
        /// <summary>
        /// Begin date as a string, which makes ordering textual. It is a key part, like every
        /// column in this class.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.ComponentModel.DisplayNameAttribute("تاريخ ورود")]
        public string IoInfoBeginDate
        {
            get;
            set;
        }
    
        /// <summary>
        /// Plain end date. It sits beside IoInfoBEndDate, and nothing here keeps the two equal or
        /// ordered.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.ComponentModel.DisplayNameAttribute("تاريخ خروج")]
        public string IoInfoEndDate
        {
            get;
            set;
        }
    
        /// <summary>
        /// A separate B-prefixed end date. Because it is also a key part, two rows that differ only
        /// in this column are distinct entities.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.ComponentModel.DisplayNameAttribute("تاريخ خروج كارتزني")]
        public string IoInfoBEndDate
        {
            get;
            set;
        }
    
        /// <summary>
        /// The B-prefixed begin time, stored apart from IoInfoBeginTime. The class does not compare
        /// the two.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.ComponentModel.DisplayNameAttribute("ساعت ورود كارتزني")]
        public string IoInfoBBeginTime
        {
            get;
            set;
        }
    
        /// <summary>
        /// Begin time as a string: "9:00" sorts after "10:00" unless values are zero-padded.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.ComponentModel.DisplayNameAttribute("ساعت ورود")]
        public string IoInfoBeginTime
        {
            get;
            set;
        }
    
        /// <summary>
        /// End time as a string. Nothing here checks that it falls after IoInfoBeginTime.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.ComponentModel.DisplayNameAttribute("ساعت خروج")]
        public string IoInfoEndTime
        {
            get;
            set;
        }
    
        /// <summary>
        /// The B-prefixed end time, independent of IoInfoEndTime.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.ComponentModel.DisplayNameAttribute("ساعت خروج كارتزني")]
        public string IoInfoBEndTime
        {
            get;
            set;
        }
    
        /// <summary>
        /// Clock identifier kept as a string, so any comparison is textual, not numeric.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.ComponentModel.DisplayNameAttribute("شماره ساعت ورود")]
        public string IoInfoBeginClock
        {
            get;
            set;
        }
    
        /// <summary>
        /// End-side clock identifier, independent of IoInfoBeginClock. A row may hold different
        /// clocks for begin and end.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.ComponentModel.DisplayNameAttribute("شماره ساعت خروج")]
        public string IoInfoEndClock
        {
            get;
            set;
        }
    
        /// <summary>
        /// The only numeric column in this class, and also a key part. Two rows that differ only in
        /// duration are therefore separate entities. The CLR type allows null while the attribute
        /// says IsNullable=false, and the setter here performs no check between the two.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.ComponentModel.DisplayNameAttribute("میزان حضور")]
        public global::System.Nullable<decimal> IoInfoDURATION
        {
            get;
            set;
        }

        #endregion


    }
}
