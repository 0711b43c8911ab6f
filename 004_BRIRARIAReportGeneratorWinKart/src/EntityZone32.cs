/*
 * Models one row of an employee leave-status report as an Entity Framework entity, with personnel
 * number, names, month, daily and hourly leave, post, section and remaining leave. Only the
 * personnel number and the month are flagged as key parts. All other columns are nullable scalar
 * properties. Captions and report flags are attributes read by reflection, and the type holds no
 * logic or shared state.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using BRIRARIA.ReportGenerator.Data.CustomAttribute;
namespace BRIRARIA.ReportGenerator.WinKart
{
    [Serializable()]
    [DataContract(IsReference = true)]
    [DisplayName("وضعیت مرخصی مستخدم")]
    public class EntityZone32 : EntityObject
    {
        /// <summary>
        /// Personnel number, one of the two key parts; rows for the same person in different months
        /// are distinct entities.
        /// </summary>
        [DisplayName("شماره پرسنلي")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Browsable(true)]
        [Sortable(true)]
        public string PersonPERNO { get; set; }

        
        /// <summary>
        /// The name columns are plain scalars, nullable and outside the key.
        /// </summary>
        [DisplayName("نام")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty]
        [Browsable(true)]
        [Sortable(true)]
        public string PERSONFIRSTNAME { get; set; }

        [DisplayName("نام خانوادگي")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty]
        [Browsable(true)]
        [Sortable(true)]
        public string PERSONLASTNAME { get; set; }



        /// <summary>
        /// The month is a decimal rather than a string, and it is the only member with DataMember,
        /// so it alone among these properties takes part in data-contract serialization. As a value
        /// type key part it can't be null and reads 0 until set.
        /// </summary>
        [DataMember()]
        [DisplayName("ماه")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Browsable(true)]
        [Sortable(true)]
        public decimal MahWorkMMONTH { get; set; }

        /// <summary>
        /// Daily leave taken, held as text.
        /// </summary>
        [DisplayName("مرخصی روزانه")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty]
        [Browsable(true)]
        [Sortable(true)]
        public string MahMorDtSumDay { get; set; }

        /// <summary>
        /// Hourly leave taken, held as text beside the daily figure.
        /// </summary>
        [DisplayName("مرخصی ساعتی")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty]
        [Browsable(true)]
        [Sortable(true)]
        public string MahMorDtSumHourly { get; set; }

        [DisplayName("پست سازماني")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty]
        [Browsable(true)]
        [Sortable(true)]
        public string PositionsNAME { get; set; }

        [DisplayName("قسمت")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty]
        [Browsable(true)]
        [Sortable(true)]
        public string SectionNAME { get; set; }

        /// <summary>
        /// Remaining leave; the hour-based remainder follows in its own column.
        /// </summary>
        [DisplayName("مانده مرخصی")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty]
        [Browsable(true)]
        [Sortable(true)]
        public string MahWorkTotalMorLeft { get; set; }

        [DisplayName("مانده مرخصی-ساعت")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty]
        [Browsable(true)]
        [Sortable(true)]
        public string MahWorkTotalMorLeftHour { get; set; }
    }
}
