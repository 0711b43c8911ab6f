/*
 * Members without an explicit value are numbered from 0 in declared order. Adding a member
 * anywhere but the end, or reordering members, changes the stored ints of every member after it.
 * An alias declared as "= OtherMember" takes that member's number instead of a new one. Each enum
 * numbers its members on its own, so the same name can hold different numbers in different enums.
 */
namespace BRIRARIA.ReportGenerator.Data.Helper
{
    /// <summary>
    /// The enums of the report generator. Values are stored as int in the report tables.
    /// Where callers name one member with several words (designer, provider and web page),
    /// the words share one value.
    /// </summary>
    public static class Enums
    {
        /// <summary>
        /// Sum is 0, the default, so a field that never set an aggregate reads as Sum.
        /// </summary>
        public enum AggregateFunctionType
        {
            Sum,
            Min,
            Max,
            Count,
            CountDistinct,
            Avg,
            AvgI,
            AvgD
        }

        public enum CustomerNamePositionType
        {
            TopLeft,
            TopCenter,
            TopRight,
            BottomLeft,
            BottomCenter,
            BottomRight
        }

        public enum FieldFormatType
        {
            HhMm,
            HhSMm,
            Dd,
            DdHhMm,
            Mm,
            DecimalFormat
        }

        /// <summary>
        /// The per-type condition enums number their own members.
        /// FilterConditionStringType.Containing is 2 while FilterConditionType.Containing is 8, so
        /// map them to FilterConditionType by name, not by an int cast. Every name these enums use
        /// exists in FilterConditionType, so Enum.Parse by name finds each one.
        /// </summary>
        public enum FilterConditionBooleanType
        {
            EqualTo,
            NotEqualTo
        }

        public enum FilterConditionDateTimeType
        {
            EqualTo,
            NotEqualTo,
            GreaterThan,
            GreaterThanOrEqualTo,
            LessThan,
            LessThanOrEqualTo,
            Between,
            NotBetween
        }

        public enum FilterConditionNumericType
        {
            EqualTo,
            NotEqualTo,
            GreaterThan,
            GreaterThanOrEqualTo,
            LessThan,
            LessThanOrEqualTo,
            Between,
            NotBetween
        }

        public enum FilterConditionExpressionType
        {
            EqualTo,
            NotEqualTo,
            GreaterThan,
            GreaterThanOrEqualTo,
            LessThan,
            LessThanOrEqualTo,
            Between,
            NotBetween
        }

        public enum FilterConditionStringType
        {
            EqualTo,
            NotEqualTo,
            Containing,
            NotContaining,
            BeginningWith,
            EndingWith
        }

        /// <summary>
        /// The primary members run from Equal 0 to EndWith 11, and the aliases after them reuse
        /// those numbers. MoreThan and GreaterThan are both 2, and LikeAtStart and BeginningWith
        /// are both 10. Several names share each such value, so ToString may give any one of them;
        /// compare values rather than names.
        /// </summary>
        public enum FilterConditionType
        {
            Equal,
            NotEqual,
            GreaterThan,
            GreaterOrEqual,
            LessThan,
            LessOrEqual,
            Between,
            NotBetween,
            Contains,
            NotContains,
            BeginWith,
            EndWith,
            EqualTo = Equal,
            NotEqualTo = NotEqual,
            GreaterThanOrEqualTo = GreaterOrEqual,
            LessThanOrEqualTo = LessOrEqual,
            Containing = Contains,
            NotContaining = NotContains,
            BeginningWith = BeginWith,
            EndingWith = EndWith,
            MoreThan = GreaterThan,
            MoreThanAndEqual = GreaterOrEqual,
            LessThanAndEqual = LessOrEqual,
            LikeAtStart = BeginWith,
            LikeAtEnd = EndWith
        }

        /// <summary>
        /// Numeric is stored as 0 like Number, and DateTime as 3 like Date; Currency is 4.
        /// </summary>
        public enum FilterDataType
        {
            Number,
            String,
            Boolean,
            Date,
            Currency,
            Numeric = Number,
            DateTime = Date
        }

        public enum FilterModeType
        {
            And,
            Or
        }

        public enum FormulObjectType
        {
        }

        /// <summary>
        /// NoPageNumber takes 0, so TopLeft is 1 here but 0 in CustomerNamePositionType, and the
        /// two enums can't be cast into each other.
        /// </summary>
        public enum PageNumberPositionType
        {
            NoPageNumber,
            TopLeft,
            TopCenter,
            TopRight,
            BottomLeft,
            BottomCenter,
            BottomRight
        }

        public enum PageOrientaionType
        {
            Portrait,
            Landscape
        }

        public enum PaperSizeType
        {
            A4,
            A5,
            Letter,
            Legal
        }

        public enum PersianDateFormatType
        {
            Short,
            DateWithSlash
        }

        public enum RelationType
        {
            OneToOne,
            OneToMany
        }

        public enum RepGenCustomAttributeType
        {
        }

        public enum RepGenFormulFieldType
        {
            Data,
            Normal,
            GroupSummary,
            ReportSummary
        }

        public enum RepGenFormulOperatorsType
        {
            And,
            Or,
            Plus,
            Minus,
            Multiplication,
            Division,
            Percent,
            BracketOpen,
            BracketClose,
            Equal,
            Then,
            Else
        }

        public enum ReportStyleObjectType
        {
        }

        /// <summary>
        /// ASC is 0, so RepGenField.SortType defaults to ascending.
        /// </summary>
        public enum SortType
        {
            ASC,
            DESC
        }

        public enum StaticReportNameType
        {
        }

        public enum TemplateNameType
        {
            SimpleBlack,
            SimpleBlackWhite,
            SimpleBlue,
            SimpleYellow
        }

        /// <summary>
        /// Left is 0, the default of every alignment property in RepGenField and
        /// RepGenReportParams.
        /// </summary>
        public enum TextAlignmentType
        {
            Left,
            Center,
            Right
        }
    }
}
