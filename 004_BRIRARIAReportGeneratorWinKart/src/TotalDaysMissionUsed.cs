/*
 * Represents one row of a daily mission report as an Entity Framework entity. Each row has a
 * numeric key, a personnel number with first and last name, a daily mission code and name, and a
 * count of mission days. Nothing here runs logic; the report generator reads the attributes on
 * each property to choose caption, sorting and serialization for that column. Every property is an
 * auto-property declared non-nullable in the entity metadata. All columns except the key are
 * sortable and exposed as browsable system properties to the report generator.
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
    /// IsReference = true tells the data contract serializer to keep object identity, so one
    /// instance referenced from several places is serialized once; the display name is the caption
    /// for this report type.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [DisplayName("ماموریت های استفاده شده روزانه")]
    public class TotalDaysMissionUsed : EntityObject
    {
        /// <summary>
        /// This is the single entity-key property. It is not sortable and the report generator
        /// hides it through IsBrowsable = false, although the component-model Browsable attribute
        /// is true. Because these are separate attributes, changing one does not change the other.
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
        [DisplayName("کد ماموریت روزانه")]
        [SortableAttribute(true)]
        [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        public decimal TotalDaysMissionDailyMamuriat
        {
            get;
            set;
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [Browsable(true)]
        [DisplayName("نام ماموریت روزانه")]
        [SortableAttribute(true)]
        [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        public string MissionName
        {
            get;
            set;
        }

        /// <summary>
        /// The day count is decimal, so a fractional value such as 1.5 is stored as given rather
        /// than rounded.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [Browsable(true)]
        [DisplayName("تعداد ماموریت")]
        [SortableAttribute(true)]
        [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
        public decimal MissionDays
        {
            get;
            set;
        }

    }
}
