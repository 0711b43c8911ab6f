/*
 * Describes one CSSchedule row of DorvavelModel as an EntityObject whose fourteen properties each
 * sit over a private backing field, with ScheduleId as the single key. Times, dates and the year
 * are kept as strings. ScheduleType, CalcType, Data1, Data2 and the two MahPeriod values are
 * nullable ints, and the class attaches no meaning to any of these numbers. Accessors do no
 * checking, so FromDate after ToDate, or FromMahPeriod above ToMahPeriod, is stored exactly as
 * given. Warning 1591 is disabled around the class.
 */
#pragma warning disable 1591

using System;

namespace BRIRARIA.ReportGenerator.WinKart
{
    /// <summary>
    /// The mapping to the model rests on the Name and NamespaceName strings of this attribute, so
    /// changing either of them detaches the class from its CSSchedule type.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DorvavelModel", Name="CSSchedule")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.ComponentModel.DisplayNameAttribute]
    public class CSSchedule : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// This is the sole key. The ScheduleId properties of CSSLog (nullable) and CSSPersons
        /// (non-null) use the same int type, which lets callers match their rows to a schedule by
        /// value.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute]
        public int ScheduleId
        {
            get
            {
                return _ScheduleId;
            }
            set
            {
                _ScheduleId = value;
            }
        }
        private int _ScheduleId;

        /// <summary>
        /// Here DisplayNameAttribute comes before BrowsableAttribute, the reverse of the other
        /// properties. The order in which attributes are listed does not change what they mean.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        public string ScheduleName
        {
            get
            {
                return _ScheduleName;
            }
            set
            {
                _ScheduleName = value;
            }
        }
        private string _ScheduleName;

        /// <summary>
        /// StartTime is one string with no separate date part, unlike the last-run pair, which is
        /// split into two strings. The class does not parse it.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute]
        public string StartTime
        {
            get
            {
                return _StartTime;
            }
            set
            {
                _StartTime = value;
            }
        }
        private string _StartTime;

        /// <summary>
        /// An unlabeled nullable int: null and any integer are accepted, and how a value is read is
        /// left to the code that consumes it.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute]
        public Nullable<int> ScheduleType
        {
            get
            {
                return _ScheduleType;
            }
            set
            {
                _ScheduleType = value;
            }
        }
        private Nullable<int> _ScheduleType;

        /// <summary>
        /// Data1 and Data2 are general nullable int slots to which this class gives no meaning or
        /// range.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute]
        public Nullable<int> Data1
        {
            get
            {
                return _Data1;
            }
            set
            {
                _Data1 = value;
            }
        }
        private Nullable<int> _Data1;

        /// <summary>
        /// Independent of Data1, so either may be null while the other holds a value.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute]
        public Nullable<int> Data2
        {
            get
            {
                return _Data2;
            }
            set
            {
                _Data2 = value;
            }
        }
        private Nullable<int> _Data2;

        /// <summary>
        /// The last run is stored as two strings. A reader that needs a single moment must combine
        /// LastRunDate and LastRunTime, and both start as null on a new instance.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute]
        public string LastRunDate
        {
            get
            {
                return _LastRunDate;
            }
            set
            {
                _LastRunDate = value;
            }
        }
        private string _LastRunDate;

        /// <summary>
        /// Set separately from LastRunDate, so an update that changes only one of the two leaves
        /// the pair describing different moments.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute]
        public string LastRunTime
        {
            get
            {
                return _LastRunTime;
            }
            set
            {
                _LastRunTime = value;
            }
        }
        private string _LastRunTime;

        /// <summary>
        /// Another unlabeled nullable int, kept apart from ScheduleType; neither one constrains the
        /// other here.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute]
        public Nullable<int> CalcType
        {
            get
            {
                return _CalcType;
            }
            set
            {
                _CalcType = value;
            }
        }
        private Nullable<int> _CalcType;

        /// <summary>
        /// FromDate and ToDate bound a range as text. Nothing checks that FromDate comes first, and
        /// because text compares character by character, "9" sorts after "10", so only zero-padded
        /// values keep text order in step with numeric order.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute]
        public string FromDate
        {
            get
            {
                return _FromDate;
            }
            set
            {
                _FromDate = value;
            }
        }
        private string _FromDate;

        /// <summary>
        /// Nullable independently of FromDate, so either end of the range may be missing on its
        /// own.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute]
        public string ToDate
        {
            get
            {
                return _ToDate;
            }
            set
            {
                _ToDate = value;
            }
        }
        private string _ToDate;

        /// <summary>
        /// FromMahPeriod and ToMahPeriod bound a second range as nullable ints. Unlike the string
        /// dates they compare numerically, so 9 comes before 10.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute]
        public Nullable<int> FromMahPeriod
        {
            get
            {
                return _FromMahPeriod;
            }
            set
            {
                _FromMahPeriod = value;
            }
        }
        private Nullable<int> _FromMahPeriod;

        /// <summary>
        /// No check ties this value to FromMahPeriod, so a ToMahPeriod of 3 with a FromMahPeriod of
        /// 7 is accepted as is.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute]
        public Nullable<int> ToMahPeriod
        {
            get
            {
                return _ToMahPeriod;
            }
            set
            {
                _ToMahPeriod = value;
            }
        }
        private Nullable<int> _ToMahPeriod;

        /// <summary>
        /// Stored as a string rather than a number, so leading zeros and any surrounding spaces are
        /// kept exactly as assigned.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute]
        public string CalcYear
        {
            get
            {
                return _CalcYear;
            }
            set
            {
                _CalcYear = value;
            }
        }
        private string _CalcYear;
    }
}
#pragma warning restore 1591
