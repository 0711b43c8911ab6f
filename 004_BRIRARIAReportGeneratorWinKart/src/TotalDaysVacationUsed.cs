/*
 * Represents one row of a daily vacation report as an Entity Framework entity. Each row has a
 * numeric key, a personnel number with first and last name, a daily vacation code and name, and a
 * count of vacation days. The class contains no behaviour; the report generator reads the
 * attributes on each property to choose caption, sorting and serialization. Each property is an
 * auto-property marked non-nullable in the entity metadata. Every column but the key is sortable
 * and is a browsable system property for the report generator.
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
    /// Setting IsReference = true makes the data contract serializer preserve references, so an
    /// instance shared within a graph is written once; the display name is the caption for this
    /// report type.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [DisplayName("مرخصی های استفاده شده روزانه")]
    public class TotalDaysVacationUsed : EntityObject
    {
        /// <summary>
        /// The only property marked as entity key. It is kept out of sorting and hidden from the
        /// report generator by IsBrowsable = false, while the component-model Browsable attribute
        /// remains true. The two attributes are separate, so editing either leaves the other
        /// unchanged.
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

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [Browsable(true)]
        [DisplayName("کد مرخصی روزانه")]
        [SortableAttribute(true)]
        [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        public decimal TotalDaysVacDailyMorkhasi
        {
            get;
            set;
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [Browsable(true)]
        [DisplayName("نام مرخصی روزانه")]
        [SortableAttribute(true)]
        [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        public string VacationName
        {
            get;
            set;
        }

        /// <summary>
        /// The day count is decimal, so a fractional value such as 0.5 is kept exactly rather than
        /// truncated.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [Browsable(true)]
        [DisplayName("تعداد مرخصی")]
        [SortableAttribute(true)]
        [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        public decimal VacationDays
        {
            get;
            set;
        }

    }
}
