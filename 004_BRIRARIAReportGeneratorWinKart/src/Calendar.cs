/*
 * Entity Framework entity for one work-calendar row, derived from EntityObject and serialized as a
 * reference-preserving data contract. The attributes on each property set how the report generator
 * lists, sorts and labels it, with Persian display names.
 */
namespace BRIRARIA.ReportGenerator.WinKart
{
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Data.Objects.DataClasses;
    using BRIRARIA.ReportGenerator.Data.CustomAttribute;

    //----------------------------------------------------------------------------
    /// <summary>
    /// تقويم هاي کاري
    /// </summary>
    [DataContract(IsReference = true)]
    [DisplayName("تقويم هاي كاري")]
    public class Calendar : EntityObject
    {
        #region Primitive Properties

        /// <summary>
        /// کد تقويم
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Browsable(true)]
        [DisplayName("كد تقويم")]
        [Sortable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        public decimal CODE
        {
            // Entity key of the calendar: non-nullable, browsable and sortable, and flagged as a
            // system property for the report generator.
            get;
            set;
        }

        /// <summary>
        /// نام تقويم
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [DisplayName("نام تقويم")]
        [Sortable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        public string NAME
        {
            // Not part of the key and declared nullable, unlike CODE, so readers must allow a null
            // name.
            get;
            set;
        }
        #endregion
    }
}
