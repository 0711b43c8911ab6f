/*
 * Represents one row of a report on used vacations as an Entity Framework entity. Each row has a
 * numeric key, a personnel number with first and last name, a vacation code and name, and a
 * vacation amount. The type carries no behaviour; the report generator reads the attributes on
 * each property to decide caption, sorting and serialization. Every property is an auto-property
 * declared non-nullable in the entity metadata. Each column other than the key is sortable and is
 * a browsable system property for the report generator.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.ComponentModel;
using BRIRARIA.ReportGenerator.Data.CustomAttribute;
using System.Drawing.Design;

namespace BRIRARIA.ReportGenerator.WinKart
{
    /// <summary>
    /// With IsReference = true the data contract serializer preserves references, writing a shared
    /// instance once and pointing to it afterwards; the display name is the caption shown for this
    /// report type.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [DisplayName("مقدار مرخصی های استفاده شده")]
    public class TotalAmountVacationUsed : EntityObject
    {
        /// <summary>
        /// Only this property is the entity key. It is excluded from sorting and hidden from the
        /// report generator by IsBrowsable = false, while the component-model Browsable attribute
        /// stays true. The two attributes are independent, so editing one does not affect the
        /// other.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [SortableAttribute(false)]
        [DisplayName("شناسه")]
        [Browsable(true)]
        [ReportGenerator(IsSystemProperty = false, IsBrowsable = false)]
        public decimal ID
        {
            get;
            set;
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [Browsable(true)]
        [DisplayName("شماره پرسنلی")]
        [SortableAttribute(true)]
        [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        public string Perno
        {
            get;
            set;
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [Browsable(true)]
        [DisplayName("نام")]
        [SortableAttribute(true)]
        [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        public string FirstName
        {
            get;
            set;
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [Browsable(true)]
        [DisplayName("نام خانوادگی")]
        [SortableAttribute(true)]
        [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        public string LastName
        {
            get;
            set;
        }

        /// <summary>
        /// The code and the duration below are decimal values, so they compare numerically, not as
        /// text.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [Browsable(true)]
        [DisplayName("کد مرخصی")]
        [SortableAttribute(true)]
        [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        public decimal TotalAmountVacationCode
        {
            get;
            set;
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [Browsable(true)]
        [DisplayName("نام مرخصی")]
        [SortableAttribute(true)]
        [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        public string VacationName
        {
            get;
            set;
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [Browsable(true)]
        [DisplayName("مقدار مرخصی")]
        [SortableAttribute(true)]
        [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        public decimal VacationDuration
        {
            get;
            set;
        }

    }
}
