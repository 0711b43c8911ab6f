/*
 * Represents one row of a report on used missions as an Entity Framework entity. Each row has a
 * numeric key, a personnel number with first and last name, a mission code and name, and a mission
 * amount. The class holds no logic of its own: the report generator reads the attributes on each
 * property to decide how the column is captioned, sorted and serialized. Every property is a plain
 * auto-property marked non-nullable in the entity metadata. Every column except the key is
 * sortable and flagged as a browsable system property for the report generator.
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
    /// IsReference = true makes the data contract serializer keep object identity, so an instance
    /// reached twice in one graph is written once and referenced after that; the display name is
    /// the caption for this report type.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [DisplayName("مقدار ماموریت های استفاده شده")]
    public class TotalAmountMissionUsed : EntityObject
    {
        /// <summary>
        /// The key is the only property marked as entity key. It is not sortable and is hidden from
        /// the report generator through IsBrowsable = false, even though the component-model
        /// Browsable attribute is true. These are separate attributes, so changing one leaves the
        /// other as it is.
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
        /// The code, like the key and the amount below, is decimal rather than text, so values
        /// compare numerically.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [Browsable(true)]
        [DisplayName("کد ماموریت")]
        [SortableAttribute(true)]
        [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        public decimal TotalAmountMissionCode
        {
            get;
            set;
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [Browsable(true)]
        [DisplayName("نام ماموریت")]
        [SortableAttribute(true)]
        [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        public string MissionName
        {
            get;
            set;
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [Browsable(true)]
        [DisplayName("مقدار ماموریت")]
        [SortableAttribute(true)]
        [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        public decimal MissionDuration
        {
            get;
            set;
        }

    }
}
