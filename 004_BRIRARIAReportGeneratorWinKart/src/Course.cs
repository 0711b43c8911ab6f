/*
 * Holds one Course row of DorvavelModel as an EntityObject, with every column a property over a
 * private field: the getter returns the field and the setter stores the value unchecked. Each
 * property carries a Persian display label through DisplayNameAttribute, which UI code reading
 * component metadata can show in place of the property name. Dates are strings, and DEGREE and
 * MOADEL are nullable decimals, so no parsing or rounding happens here. Warning 1591 is suppressed
 * for the class body.
 */
#pragma warning disable 1591

using System;

namespace BRIRARIA.ReportGenerator.WinKart
{
    /// <summary>
    /// Entity for the Course type in DorvavelModel. A row is identified by PERNO and TARTIB
    /// together, so one personnel number can have many course rows, each with its own TARTIB.
    /// IsReference=true makes the data contract serializer keep object identity: an instance
    /// reached twice in one graph is written once and then referenced.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DorvavelModel", Name="Course")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.ComponentModel.DisplayNameAttribute("سوابق تحصيلي")]
    public class Course : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// This is the text half of the key and is non-nullable in the model. Because it compares
        /// as text, "007" and "7" are separate key values.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute("شماره پرسنلي")]
        public string PERNO
        {
            get
            {
                return _PERNO;
            }
            set
            {
                _PERNO = value;
            }
        }
        private string _PERNO;

        /// <summary>
        /// This is the decimal half of the key. Decimal equality ignores trailing zeros, so 1 and
        /// 1.00 are the same key value even though they print as "1" and "1.00".
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute("ترتيب")]
        public global::System.Decimal TARTIB
        {
            get
            {
                return _TARTIB;
            }
            set
            {
                _TARTIB = value;
            }
        }
        private global::System.Decimal _TARTIB;

        /// <summary>
        /// Nullable free text that the setter stores without trimming or length checks.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute("آدرس موسسه")]
        public string ADD_INS
        {
            get
            {
                return _ADD_INS;
            }
            set
            {
                _ADD_INS = value;
            }
        }
        private string _ADD_INS;

        /// <summary>
        /// BEGINDATE and ENDDATE are strings, so this class neither validates their format nor
        /// checks that BEGINDATE comes before ENDDATE.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute("تاريخ شروع")]
        public string BEGINDATE
        {
            get
            {
                return _BEGINDATE;
            }
            set
            {
                _BEGINDATE = value;
            }
        }
        private string _BEGINDATE;

        /// <summary>
        /// DEGREE is a nullable decimal, the same CLR type as Degree.CODE, so a non-null DEGREE can
        /// be matched to a Degree row by value. This class has no navigation property that does it.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute("مقطع دوره")]
        public Nullable<global::System.Decimal> DEGREE
        {
            get
            {
                return _DEGREE;
            }
            set
            {
                _DEGREE = value;
            }
        }
        private Nullable<global::System.Decimal> _DEGREE;

        /// <summary>
        /// Nullable free text, stored as given.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute("توضيحات")]
        public string DISC
        {
            get
            {
                return _DISC;
            }
            set
            {
                _DISC = value;
            }
        }
        private string _DISC;

        /// <summary>
        /// Nullable on its own, so a row may have a BEGINDATE and no ENDDATE.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute("تاريخ خاتمه")]
        public string ENDDATE
        {
            get
            {
                return _ENDDATE;
            }
            set
            {
                _ENDDATE = value;
            }
        }
        private string _ENDDATE;

        /// <summary>
        /// NAME is this row's own text column, distinct from NAME_INS and from the NAME properties
        /// of Degree, Employ and FrgnLang.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute("نام دوره")]
        public string NAME
        {
            get
            {
                return _NAME;
            }
            set
            {
                _NAME = value;
            }
        }
        private string _NAME;

        /// <summary>
        /// NAME_INS, ADD_INS and TEL are three independent nullable strings; none is derived from
        /// another.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute("نام موسسه")]
        public string NAME_INS
        {
            get
            {
                return _NAME_INS;
            }
            set
            {
                _NAME_INS = value;
            }
        }
        private string _NAME_INS;

        /// <summary>
        /// A nullable decimal kept at whatever scale it was assigned, so 17.5 and 17.50 compare
        /// equal but format differently. Null means no value was stored.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute("معدل")]
        public Nullable<global::System.Decimal> MOADEL
        {
            get
            {
                return _MOADEL;
            }
            set
            {
                _MOADEL = value;
            }
        }
        private Nullable<global::System.Decimal> _MOADEL;

        /// <summary>
        /// Held as text rather than a number, so leading zeros and separators survive exactly as
        /// assigned.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute("شماره سند در پرونده پرسنلي")]
        public string SANAD
        {
            get
            {
                return _SANAD;
            }
            set
            {
                _SANAD = value;
            }
        }
        private string _SANAD;

        /// <summary>
        /// Plain text with no format check, so digits, spaces and signs are all accepted.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute("تلفن موسسه")]
        public string TEL
        {
            get
            {
                return _TEL;
            }
            set
            {
                _TEL = value;
            }
        }
        private string _TEL;
    }
}
#pragma warning restore 1591
