/*
 * Models one row of a monthly leave-balance report as an Entity Framework entity with no logic of
 * its own. Four non-nullable string columns form the key: personnel number, full name, hourly
 * entitlement and daily entitlement. The balance figures are nullable decimals that also carry
 * DataMember. The month bound is a non-nullable decimal kept outside the key.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using BRIRARIA.ReportGenerator.Data.CustomAttribute;


namespace BRIRARIA.ReportGenerator.WinKart
{
    /// <summary>
    /// The class caption reads "monthly leave balance report"; IsReference = true keeps object
    /// identity in data-contract serialization.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [DisplayName("گزارش مانده مرخصی ماهانه")]
    public class EntityZone33 : EntityObject
    {
        /// <summary>
        /// Personnel number, first of the four key parts; the full name and both entitlement
        /// columns make up the rest.
        /// </summary>
        [DisplayName("شماره پرسنلي")]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Browsable(true)]
        [Sortable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        public string MahWorkPerno { get; set; }




        /// <summary>
        /// Full name held as one string and used as a key part, so a name change yields a different
        /// entity.
        /// </summary>
        [Browsable(true)]
        [DisplayName("نام و نام خانوادگی")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public string MahWorkFullName { get; set; }


       

        /// <summary>
        /// Previous-year balance. Being decimal?, a missing figure stays null instead of showing 0.
        /// DataMember puts it into data-contract serialization, which the undecorated string
        /// columns do not take part in.
        /// </summary>
        [Browsable(true)]
        [DisplayName("مانده سال قبل")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
        [EdmScalarProperty]
        [DataMember]
        public decimal? MahWorkPrevYear { get; set; }




        /// <summary>
        /// Previous-month balance, nullable and serialized like the other decimal figures.
        /// </summary>
        [Browsable(true)]
        [DisplayName("مانده ماه قبل")]
        [DataMember]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
        [EdmScalarProperty]
        public decimal? MAHWORKPREVMONTH { get; set; }




        /// <summary>
        /// Balance up to now.
        /// </summary>
        [Browsable(true)]
        [DisplayName("مانده تا کنون")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty]
        [DataMember]
        [Sortable(true)]
        public decimal? MahWorkPrevToNow { get; set; }





        /// <summary>
        /// Balance projected to the end of the year.
        /// </summary>
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember]
        [DisplayName("مانده تا پایان سال")]
        [Sortable(true)]
        [EdmScalarProperty]
        public decimal? MahWorkPrevToEndYear { get; set; }




        /// <summary>
        /// Leave quota.
        /// </summary>
        [Sortable(true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("سهمیه مرخصی")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty]
        public decimal? MahWorkMorkhasiRation { get; set; }




        /// <summary>
        /// Leave used.
        /// </summary>
        [Browsable(true)]
        [DisplayName("استفاده شده")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty]
        [DataMember]
        [Sortable(true)]
        public decimal? MahWorkOrdMor { get; set; }




        /// <summary>
        /// Increase; it and the deduction below are separate columns, and nothing in this entity
        /// combines them into the balances.
        /// </summary>
        [Sortable(true)]
        [Browsable(true)]
        [EdmScalarProperty]
        [DataMember]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("افزایش")]
        public decimal? MahWorkExtraMorSpecial { get; set; }




        /// <summary>
        /// Deduction, the counterpart of the increase above.
        /// </summary>
        [Sortable(true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty]
        [DataMember]
        [DisplayName("كسر")]
        public decimal? MahWorkKasrMorSpecial { get; set; }




        /// <summary>
        /// Hourly entitlement is stored as a string yet is part of the key, so its exact text
        /// decides identity, not its numeric value: "8" and "8.0" would be different keys.
        /// </summary>
        [Browsable(true)]
        [Sortable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DisplayName("استحقاقی ساعتی")]
        public string MahWorkSumHourlyMor { get; set; }




        /// <summary>
        /// Daily entitlement, a string key part with the same text-based identity as the hourly
        /// one.
        /// </summary>
        [Sortable(true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DisplayName("استحقاقی روزانه")]
        public string MahWorkSumDailyMor { get; set; }




        /// <summary>
        /// Month bound for the view. EntityKeyProperty = false keeps it out of the key, and as a
        /// non-nullable decimal it reads 0 until set.
        /// </summary>
        [Sortable(true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DisplayName("تا ماه")]
        [DataMember]
        public decimal MMonthMorLView { get; set; }
    }
}
