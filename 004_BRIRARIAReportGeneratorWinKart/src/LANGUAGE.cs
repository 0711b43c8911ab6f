/*
 * Maps the LANGUAGE entity of DorvavelModel, one foreign-language record for a person, identified
 * by the pair PERNO and TARTIB. Besides dates, a course, notes and a document number, it carries
 * MOADEL and eight nullable decimal scores in two groups of four: PREAD, PWRITE, PCONVER and
 * PCOMPRE, plus their S-prefixed counterparts. Each property is a plain auto-property with the
 * shared report, sort and browse attributes.
 */
using BRIRARIA.ReportGenerator.Data.CustomAttribute;
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace BRIRARIA.ReportGenerator.WinKart
{
    /// <summary>
    /// The class name LANGUAGE is also the Edm type name given in EdmEntityTypeAttribute, and the
    /// two must match for the mapping to find this type.
    /// </summary>
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName = "DorvavelModel", Name = "LANGUAGE")]
    [DisplayName("زبانهاي خارجي")]
    public class LANGUAGE : EntityObject
    {
        /// <summary>
        /// PERNO and TARTIB both have EntityKeyProperty = true and form a composite key, and
        /// neither may be null. Two rows with the same PERNO but TARTIB 1 and 2 are distinct, while
        /// repeating both values names the same entity.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DisplayName("شماره پرسنلي")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public string PERNO
        {
            get;
            set;
        }

        /// <summary>
        /// TARTIB is decimal, so ordering by it is numeric and 2 comes before 10. The string PERNO
        /// sorts by text instead, so there "10" comes before "2".
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DisplayName("ترتيب")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public decimal TARTIB
        {
            get;
            set;
        }

        /// <summary>
        /// BEGINDATE and ENDDATE are strings, so ordering by them follows characters and matches
        /// calendar order only for a consistent fixed-width date format.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("تاريخ شروع")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public string BEGINDATE
        {
            get;
            set;
        }

        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("رشته تحصيلي")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public string COURSE
        {
            get;
            set;
        }

        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("توضيحات")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public string DISC
        {
            get;
            set;
        }

        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("تاريخ خاتمه")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public string ENDDATE
        {
            get;
            set;
        }

        /// <summary>
        /// The code property is named LANGUAGE1 because C# forbids a member with the same name as
        /// its enclosing type, so it cannot be called LANGUAGE.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("كد زبان")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public Nullable<decimal> LANGUAGE1
        {
            get;
            set;
        }

        /// <summary>
        /// MOADEL is a nullable decimal, so an absent value stays null and is not the same as a
        /// recorded 0.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("معدل")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public Nullable<decimal> MOADEL
        {
            get;
            set;
        }

        /// <summary>
        /// Each of the P-prefixed scores is nullable on its own, so one record may have some scores
        /// set and others null. Any sum or average over them has to decide how to treat null.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("درك مطلب عمومي")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public Nullable<decimal> PCOMPRE
        {
            get;
            set;
        }

        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("مكالمه عمومي")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public Nullable<decimal> PCONVER
        {
            get;
            set;
        }

        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("خواندن عمومي")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public Nullable<decimal> PREAD
        {
            get;
            set;
        }

        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("نوشتن عمومي")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public Nullable<decimal> PWRITE
        {
            get;
            set;
        }

        /// <summary>
        /// SANAD is a string, so leading zeros and non-digit characters are kept as entered.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("شماره سند در پرونده پرسنلي")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public string SANAD
        {
            get;
            set;
        }

        /// <summary>
        /// The S-prefixed scores mirror the P-prefixed group field for field, with the same types
        /// and attributes.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("درک مطلب تخصصي")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public Nullable<decimal> SCOMPRE
        {
            get;
            set;
        }

        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("مكالمه تخصصي")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public Nullable<decimal> SCONVER
        {
            get;
            set;
        }

        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("خواندن تخصصي")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public Nullable<decimal> SREAD
        {
            get;
            set;
        }

        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("نوشتن تخصصي")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public Nullable<decimal> SWRITE
        {
            get;
            set;
        }
    }
}
