/*
 * Maps the HalfWays entity of the DorvavelModel conceptual model to a plain class that the report
 * generator can list, sort and show. Each property is an auto-property with no logic of its own.
 * The Edm attributes mark the key and say which columns may be null, while
 * ReportGeneratorAttribute, Sortable and Browsable expose each value to the reporting layer.
 */
using BRIRARIA.ReportGenerator.Data.CustomAttribute;
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace BRIRARIA.ReportGenerator.WinKart
{
    /// <summary>
    /// IsReference = true makes DataContractSerializer keep object identity, so an instance reached
    /// twice in one graph is written once and then referenced.
    /// </summary>
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName = "DorvavelModel", Name = "HalfWays")]
    [DisplayName()]
    public class HalfWays : EntityObject
    {
        /// <summary>
        /// Code is the only key property and cannot be null, so two rows with the same Code are the
        /// same entity.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DisplayName()]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public decimal Code
        {
            get;
            set;
        }

        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [Sortable(true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// BeginTime and EndTime are strings, so any ordering compares text rather than time:
        /// ordinally "9:00" comes after "10:00" unless every value has the same fixed width.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName()]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public string BeginTime
        {
            get;
            set;
        }

        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName()]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public string EndTime
        {
            get;
            set;
        }

        /// <summary>
        /// Io_Type and IsHoliday are nullable decimals, so a missing value stays null instead of
        /// reading as zero.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName()]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public Nullable<decimal> Io_Type
        {
            get;
            set;
        }

        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName()]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public Nullable<decimal> IsHoliday
        {
            get;
            set;
        }
    }
}
