/*
 * Holds a person's identifying details (personnel number, first and last name, work group and
 * section) as an Entity Framework entity object. It carries the same label, sort and browse
 * metadata that the report generator reads from EntityZone34. All five string properties are
 * flagged as entity key members, so the whole row is its identity.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using BRIRARIA.ReportGenerator.Data.CustomAttribute;

namespace BRIRARIA.ReportGenerator.WinKart
{
    /// <summary>
    /// No property carries DataMember, so DataContractSerializer writes none of the five values.
    /// Field-based formatters enabled by [Serializable] still copy the auto-property backing
    /// fields.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [DisplayName("مشخصات فرد")]
    public class PersonWorkGroupSection : System.Data.Objects.DataClasses.EntityObject
    {
        #region Primitive Properties

        /// <summary>
        /// Each key member is declared IsNullable = false. Two rows that differ only in work group
        /// or section are distinct entities, so one person can appear once per group and section
        /// pairing.
        /// </summary>
        [SortableAttribute(true)]
        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DisplayName("شماره پرسنلی")]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public System.String PERSONPERNO
        {
            get;
            set;
        }

        [SortableAttribute(true)]
        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DisplayName("نام")]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public System.String PERSONFIRSTNAME
        {
            get;
            set;
        }

        [SortableAttribute(true)]
        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DisplayName("نام خانوادگی")]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public System.String PERSONLASTNAME
        {
            get;
            set;
        }

        [SortableAttribute(true)]
        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DisplayName("گروه کاری")]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public System.String WorkGrpName
        {
            get;
            set;
        }

        [SortableAttribute(true)]
        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DisplayName("قسمت")]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public System.String SECTIONNAME
        {
            get;
            set;
        }

        #endregion
    }
}
