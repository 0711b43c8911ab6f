/*
 * Maps the report generator's enum values to strings, with one static switch per enum type. Most
 * methods return resource text from the generated Properties.Resources class.
 * RepGenFormulOperatorsToString and AggregateFunctionName instead return fixed literals, operator
 * symbols and English function names, that do not depend on resources. No method keeps state, so
 * calls can come in any order. A value with no case of its own, including one cast from an integer
 * that no member holds, reaches the default branch: some methods return a chosen fallback text
 * there and others return string.Empty. EnumerableSet calls several of these methods to build its
 * value-to-text lists.
 */
using BRIRARIA.ReportGenerator.Data.Properties;

namespace BRIRARIA.ReportGenerator.Data.Helper
{
    /// <summary>
    /// 列挙型を文字化に
    /// </summary>
    public static class EnumToStringConvertor
    {
        #region データ処理関連

        #region 共通処理

        #region Filter

        /// <summary>
        /// 日付関連の条件演算子
        /// </summary>
        /// <param name="filterConditionDateTime"></param>
        /// <returns></returns>
        public static string FilterConditionDateTimeToString(Enums.FilterConditionDateTimeType filterConditionDateTime)
        {
            // Each handled date-time operator returns a resource text. A member without its own
            // case, or a value cast from an integer no member holds, reaches the default and gets
            // the same text as EqualTo rather than an empty string.
            // EnumerableSet.EnumerableFilterConditionDateTime relies on this when it labels every
            // defined member.
            switch (filterConditionDateTime)
            {
                case Enums.FilterConditionDateTimeType.EqualTo:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionDateTimeEqualTo;
                case Enums.FilterConditionDateTimeType.NotEqualTo:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionBooleanNotEqualTo;
                case Enums.FilterConditionDateTimeType.GreaterThan:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionDateTimeGreaterThan;
                case Enums.FilterConditionDateTimeType.GreaterThanOrEqualTo:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionDateTimeGreaterThanOrEqualTo;
                case Enums.FilterConditionDateTimeType.LessThan:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionDateTimeLessThan;
                case Enums.FilterConditionDateTimeType.LessThanOrEqualTo:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionDateTimeLessThanOrEqualTo;
                case Enums.FilterConditionDateTimeType.Between:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionDateTimeBetween;
                case Enums.FilterConditionDateTimeType.NotBetween:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionDateTimeNotBetween;
                default:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionDateTimeEqualTo;
            }
        }

        /// <summary>
        /// 検索方向
        /// </summary>
        /// <param name="filterModeType"></param>
        /// <returns></returns>
        public static string FilterModeTypeToString(Enums.FilterModeType filterModeType)
        {
            // Gives the text for how filter conditions are combined. And and Or use the
            // DefRepGenAnd and DefRepGenOr resources. RepGenFormulOperators uses the same two
            // resources for its And and Or operators, so both places show identical wording.
            switch (filterModeType)
            {
                case Enums.FilterModeType.And:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.DefRepGenAnd;
                case Enums.FilterModeType.Or:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.DefRepGenOr;
                // A value that is neither And nor Or is treated as And. For example, a value cast
                // from an undefined integer returns the DefRepGenAnd text, so this method has no
                // empty-string branch.
                default:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.DefRepGenAnd;
            }
        }

        /// <summary>
        /// 条件演算子
        /// </summary>
        /// <param name="filterConditionType"></param>
        /// <returns></returns>
        public static string FilterConditionToString(Enums.FilterConditionType filterConditionType)
        {
            // Covers comparison operators and text-matching operators together in twelve cases,
            // and draws every listed text from the FilterConditionExpression* resource family.
            // FilterConditionExpressionToString uses that family as well. Any value outside the
            // twelve goes to the default, which returns a date-time equal-to resource instead of
            // string.Empty.
            switch (filterConditionType)
            {
                case Enums.FilterConditionType.EqualTo:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionExpressionEqualTo;
                case Enums.FilterConditionType.NotEqualTo:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionExpressionNotEqualTo;
                case Enums.FilterConditionType.GreaterThan:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionExpressionGreaterThan;
                case Enums.FilterConditionType.GreaterThanOrEqualTo:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionExpressionGreaterThanOrEqualTo;
                case Enums.FilterConditionType.LessThan:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionExpressionLessThan;
                case Enums.FilterConditionType.LessThanOrEqualTo:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionExpressionLessThanOrEqualTo;
                case Enums.FilterConditionType.Between:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionExpressionBetween;
                case Enums.FilterConditionType.NotBetween:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionExpressionNotBetween;
                case Enums.FilterConditionType.Containing:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionExpressionContaining;
                case Enums.FilterConditionType.NotContaining:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionExpressionNotContaining;
                case Enums.FilterConditionType.BeginningWith:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionExpressionBeginningWith;
                case Enums.FilterConditionType.EndingWith:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionExpressionEndingWith;
                default:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionDateTimeEqualTo;
            }
        }

        /// <summary>
        /// 文字関連の条件演算子
        /// </summary>
        /// <param name="filterConditionString"></param>
        /// <returns></returns>
        public static string FilterConditionStringToString(Enums.FilterConditionStringType filterConditionString)
        {
            // Only the six text-matching operators have texts here. Any other member of
            // FilterConditionStringType, or an undefined value, returns string.Empty.
            // EnumerableSet.EnumerableFilterConditionString would then store an empty label for
            // that key.
            switch (filterConditionString)
            {
                case Enums.FilterConditionStringType.EqualTo:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionStringEqualTo;
                case Enums.FilterConditionStringType.NotEqualTo:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionStringNotEqualTo;
                case Enums.FilterConditionStringType.Containing:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionStringContaining;
                case Enums.FilterConditionStringType.NotContaining:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionStringNotContaining;
                case Enums.FilterConditionStringType.BeginningWith:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionStringBeginningWith;
                case Enums.FilterConditionStringType.EndingWith:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionStringEndingWith;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 文字関連の条件演算子
        /// </summary>
        /// <param name="filterConditionString"></param>
        /// <returns></returns>
        public static string FilterConditionStringToString(string filterConditionString)
        {
            // Takes the six FilterConditionStringType member names as plain strings and returns
            // the same resource text as the enum overload. A null argument never reaches the
            // switch.
            if (null != filterConditionString)
            {
                // A C# string switch compares ordinally and case-sensitively. So "Containing"
                // returns the FilterConditionStringContaining text, while "containing" or "
                // Containing" (with a leading space) falls to the default and returns
                // string.Empty.
                switch (filterConditionString)
                {
                    case "EqualTo":
                        return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionStringEqualTo;
                    case "NotEqualTo":
                        return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionStringNotEqualTo;
                    case "Containing":
                        return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionStringContaining;
                    case "NotContaining":
                        return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionStringNotContaining;
                    case "BeginningWith":
                        return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionStringBeginningWith;
                    case "EndingWith":
                        return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionStringEndingWith;
                    default:
                        return string.Empty;
                }
            }
            else
            {
                // Null gives the same result as an unrecognised name, so a caller cannot tell the
                // two cases apart from the return value.
                return string.Empty;
            }
        }

        /// <summary>
        /// 式演算子
        /// </summary>
        /// <param name="repGenFormulOperators"></param>
        /// <returns></returns>
        public static string RepGenFormulOperatorsToString(Enums.RepGenFormulOperatorsType repGenFormulOperators)
        {
            // Returns the literal operator token, not display text. The tokens are C-style
            // symbols: Equal is "==", And is "&&", Or is "||", and Then and Else are "?" and ":".
            // A sequence Equal, Then, Else therefore renders as == ? : in the shape of a
            // conditional expression. Nothing here reads resources, unlike RepGenFormulOperators,
            // which maps the same twelve members to display text.
            switch (repGenFormulOperators)
            {
                case Enums.RepGenFormulOperatorsType.BracketOpen:
                    return "(";
                case Enums.RepGenFormulOperatorsType.BracketClose:
                    return ")";
                case Enums.RepGenFormulOperatorsType.Multiplication:
                    return "*";
                case Enums.RepGenFormulOperatorsType.Division:
                    return "/";
                case Enums.RepGenFormulOperatorsType.Plus:
                    return "+";
                case Enums.RepGenFormulOperatorsType.Minus:
                    return "-";
                case Enums.RepGenFormulOperatorsType.Percent:
                    return "%";
                case Enums.RepGenFormulOperatorsType.Equal:
                    return "==";
                case Enums.RepGenFormulOperatorsType.Then:
                    return "?";
                case Enums.RepGenFormulOperatorsType.Else:
                    return ":";
                case Enums.RepGenFormulOperatorsType.And:
                    return "&&";
                case Enums.RepGenFormulOperatorsType.Or:
                    return "||";
                // An undefined operator value produces an empty token rather than an exception.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 数値関連の条件演算子
        /// </summary>
        /// <param name="filterConditionNumeric"></param>
        /// <returns></returns>
        public static string FilterConditionNumericToString(Enums.FilterConditionNumericType filterConditionNumeric)
        {
            // Handles the eight comparison operators for numbers, and each one reads its own
            // FilterConditionNumeric* resource. The text-matching operators have no numeric
            // counterpart in this method. Any member not listed, or an undefined value, returns
            // string.Empty.
            switch (filterConditionNumeric)
            {
                case Enums.FilterConditionNumericType.EqualTo:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionNumericEqualTo;
                case Enums.FilterConditionNumericType.NotEqualTo:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionNumericNotEqualTo;
                case Enums.FilterConditionNumericType.GreaterThan:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionNumericGreaterThan;
                case Enums.FilterConditionNumericType.GreaterThanOrEqualTo:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionNumericGreaterThanOrEqualTo;
                case Enums.FilterConditionNumericType.LessThan:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionNumericLessThan;
                case Enums.FilterConditionNumericType.LessThanOrEqualTo:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionNumericLessThanOrEqualTo;
                case Enums.FilterConditionNumericType.Between:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionNumericBetween;
                case Enums.FilterConditionNumericType.NotBetween:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionNumericNotBetween;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Boolean利用の場合
        /// </summary>
        /// <param name="filterConditionBoolean"></param>
        /// <returns></returns>
        public static string FilterConditionBooleanToString(Enums.FilterConditionBooleanType filterConditionBoolean)
        {
            // Only equal and not-equal have texts, taken from the FilterConditionBoolean*
            // resources. Any other value returns string.Empty, so a Boolean condition list built
            // from this mapping offers exactly those two labelled choices.
            switch (filterConditionBoolean)
            {
                case Enums.FilterConditionBooleanType.EqualTo:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionBooleanEqualTo;
                case Enums.FilterConditionBooleanType.NotEqualTo:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionBooleanNotEqualTo;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 全てのデータに対する演算子︔
        /// </summary>
        /// <param name="filterConditionExpression"></param>
        /// <returns></returns>
        public static string FilterConditionExpressionToString(Enums.FilterConditionExpressionType filterConditionExpression)
        {
            // Handles the same eight comparison operators as the numeric mapping for the general
            // expression enum. The texts come from resources shared with FilterConditionToString
            // and FilterConditionNumericToString. Anything not listed returns string.Empty.
            switch (filterConditionExpression)
            {
                case Enums.FilterConditionExpressionType.EqualTo:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionExpressionEqualTo;
                case Enums.FilterConditionExpressionType.NotEqualTo:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionExpressionNotEqualTo;
                case Enums.FilterConditionExpressionType.GreaterThan:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionExpressionGreaterThan;
                case Enums.FilterConditionExpressionType.GreaterThanOrEqualTo:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionExpressionGreaterThanOrEqualTo;
                case Enums.FilterConditionExpressionType.LessThan:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionExpressionLessThan;
                case Enums.FilterConditionExpressionType.LessThanOrEqualTo:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionExpressionLessThanOrEqualTo;
                case Enums.FilterConditionExpressionType.Between:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionNumericBetween;
                case Enums.FilterConditionExpressionType.NotBetween:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.FilterConditionExpressionNotBetween;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 並び替え
        /// </summary>
        /// <param name="sortType"></param>
        /// <returns></returns>
        public static string FilterSortTypeToString(Enums.SortType sortType)
        {
            // ASC and DESC map to SortTypeAsc and SortTypeDesc. Any other value gives
            // string.Empty, so this method never implies a default sort direction.
            switch (sortType)
            {
                case Enums.SortType.ASC:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.SortTypeAsc;
                case Enums.SortType.DESC:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.SortTypeDesc;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// リレーション設定
        /// </summary>
        /// <param name="relationType"></param>
        /// <returns></returns>
        public static string FilterRelationTypeToString(Enums.RelationType relationType)
        {
            // Only one-to-one and one-to-many relations have texts. An unlisted or undefined
            // relation value returns string.Empty.
            switch (relationType)
            {
                case Enums.RelationType.OneToOne:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.RelationTypeOneToOne;
                case Enums.RelationType.OneToMany:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.RelationTypeOneToMany;
                default:
                    return string.Empty;
            }
        }
        
        #endregion Filter


        #region ページ設定関連

        /// <summary>
        /// ページの向き
        /// </summary>
        /// <param name="pageOrientaion"></param>
        /// <returns></returns>
        public static string PageOrientaionToString(Enums.PageOrientaionType pageOrientaion)
        {
            // Portrait and Landscape each have their own text. An undefined value is shown as
            // Portrait, so the result is always one of the two orientation resources.
            switch (pageOrientaion)
            {
                case Enums.PageOrientaionType.Portrait:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.PageOrientaionPortrait;
                case Enums.PageOrientaionType.Landscape:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.PageOrientaionLandscape;
                default:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.PageOrientaionPortrait;
            }
        }

        /// <summary>
        /// ページ番号の位置
        /// </summary>
        /// <param name="pageNumberPosition"></param>
        /// <returns></returns>
        public static string PageNumberPositionToString(Enums.PageNumberPositionType pageNumberPosition)
        {
            // Six explicit positions are listed. NoPageNumber has no case of its own, but it still
            // gets its own text because the default returns the NoPageNumber resource. That same
            // default also covers any undefined value.
            switch (pageNumberPosition)
            {
                case Enums.PageNumberPositionType.TopRight:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.PageNumberPositionTopRight;
                case Enums.PageNumberPositionType.TopCenter:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.PageNumberPositionTopCenter;
                case Enums.PageNumberPositionType.TopLeft:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.PageNumberPositionTopLeft;
                case Enums.PageNumberPositionType.BottomRight:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.PageNumberPositionBottomRight;
                case Enums.PageNumberPositionType.BottomCenter:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.PageNumberPositionBottomCenter;
                case Enums.PageNumberPositionType.BottomLeft:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.PageNumberPositionBottomLeft;
                default:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.PageNumberPositionNoPageNumber;
            }
        }

        /// <summary>
        /// 給紙サイズ
        /// paperSizeExType
        /// </summary>
        /// <param name="paperSize"></param>
        /// <returns></returns>
        public static string PaperSize(Enums.PaperSizeType paperSize)
        {
            // Four paper sizes have texts. Any other value, including an undefined one, is
            // displayed as A4, so the result is always one of those four resources.
            switch (paperSize)
            {
                case Enums.PaperSizeType.A4:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.PaperSizeA4;
                case Enums.PaperSizeType.A5:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.PaperSizeA5;
                case Enums.PaperSizeType.Letter:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.PaperSizeLetter;
                case Enums.PaperSizeType.Legal:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.PaperSizeLegal;
                default:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.PaperSizeA4;
            }
        }

        /// <summary>
        /// ページ番号の位置
        /// </summary>
        /// <param name="pageNumberPosition"></param>
        /// <returns></returns>
        public static string PageNumberPosition(Enums.PageNumberPositionType pageNumberPosition)
        {
            // Differs from PageNumberPositionToString: NoPageNumber is an explicit case here, and
            // the fallback is the BottomCenter text. For example, an undefined value yields
            // BottomCenter from this method but NoPageNumber from PageNumberPositionToString.
            // EnumerablePageNumberPosition calls this method.
            switch (pageNumberPosition)
            {
                case Enums.PageNumberPositionType.NoPageNumber:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.PageNumberPositionNoPageNumber;
                case Enums.PageNumberPositionType.TopRight:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.PageNumberPositionTopRight;
                case Enums.PageNumberPositionType.TopCenter:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.PageNumberPositionTopCenter;
                case Enums.PageNumberPositionType.TopLeft:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.PageNumberPositionTopLeft;
                case Enums.PageNumberPositionType.BottomRight:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.PageNumberPositionBottomRight;
                case Enums.PageNumberPositionType.BottomCenter:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.PageNumberPositionBottomCenter;
                case Enums.PageNumberPositionType.BottomLeft:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.PageNumberPositionBottomLeft;
                default:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.PageNumberPositionBottomCenter;
            }
        }

        /// <summary>
        /// 顧客名の位置
        /// </summary>
        /// <param name="pageNumberPosition"></param>
        /// <returns></returns>
        public static string CustomerNamePosition(Enums.CustomerNamePositionType pageNumberPosition)
        {
            // Customer-name positions reuse the PageNumberPosition* resources, so a customer name
            // at TopLeft is labelled exactly like a page number at TopLeft. Any value without one
            // of the six cases is shown as BottomCenter, the same fallback that PageNumberPosition
            // uses.
            switch (pageNumberPosition)
            {
                case Enums.CustomerNamePositionType.TopRight:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.PageNumberPositionTopRight;
                case Enums.CustomerNamePositionType.TopCenter:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.PageNumberPositionTopCenter;
                case Enums.CustomerNamePositionType.TopLeft:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.PageNumberPositionTopLeft;
                case Enums.CustomerNamePositionType.BottomRight:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.PageNumberPositionBottomRight;
                case Enums.CustomerNamePositionType.BottomCenter:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.PageNumberPositionBottomCenter;
                case Enums.CustomerNamePositionType.BottomLeft:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.PageNumberPositionBottomLeft;
                default:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.PageNumberPositionBottomCenter;
            }
        }

        /// <summary>
        /// 見出し&集計テンプレート名
        /// </summary>
        /// <param name="pageTamplate"></param>
        /// <returns></returns>
        public static string PageTemplateToString(Enums.TemplateNameType pageTamplate)
        {
            // Four template styles map to TemplateName* resources. The members SimpleBlue,
            // SimpleBlack and SimpleYellow read resources whose names omit the Simple prefix.
            // Undefined values show the blue template text, while SimpleBlackWhite keeps its own
            // text.
            switch (pageTamplate)
            {
                case Enums.TemplateNameType.SimpleBlackWhite:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.TemplateNameSimpleBlackWhite;
                case Enums.TemplateNameType.SimpleBlue:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.TemplateNameBlue;
                case Enums.TemplateNameType.SimpleBlack:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.TemplateNameBlack;
                case Enums.TemplateNameType.SimpleYellow:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.TemplateNameYellow;
                default:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.TemplateNameBlue;
            }
        }
        #endregion ページ設定関連


        /// <summary>
        /// 集計関数
        /// </summary>
        /// <param name="aggregateFunctionType"></param>
        /// <returns></returns>
        public static string AggregateFunction(Enums.AggregateFunctionType aggregateFunctionType)
        {
            // Display text for the eight aggregate functions.
            // EnumerableSet.EnumerableAggregateFunction uses these texts as dictionary keys, so
            // two members sharing one text would make that method throw. Two members that both
            // fall to the empty default would do the same. AggregateFunctionName returns fixed
            // English names instead.
            switch (aggregateFunctionType)
            {
                case Enums.AggregateFunctionType.Sum:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.AggregateFunctionSum;
                case Enums.AggregateFunctionType.Avg:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.AggregateFunctionAvg;
                case Enums.AggregateFunctionType.AvgI:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.AggregateFunctionAvgI;
                case Enums.AggregateFunctionType.AvgD:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.AggregateFunctionAvgD;
                case Enums.AggregateFunctionType.CountDistinct:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.AggregateFunctionCountDistinct;
                case Enums.AggregateFunctionType.Count:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.AggregateFunctionCount;
                case Enums.AggregateFunctionType.Max:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.AggregateFunctionMax;
                case Enums.AggregateFunctionType.Min:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.AggregateFunctionMin;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 項目種別の書式
        /// </summary>
        /// <param name="fieldTypeFormat"></param>
        /// <returns></returns>
        public static string FieldTypeFormatToString(Enums.FieldFormatType fieldTypeFormat)
        {
            // Six format members each map to a DefRepGenFieldTypeFormat_* resource. Any member not
            // listed, or an undefined value, returns string.Empty.
            switch (fieldTypeFormat)
            {
                case Enums.FieldFormatType.HhMm:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.DefRepGenFieldTypeFormat_hhmm;
                case Enums.FieldFormatType.HhSMm:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.DefRepGenFieldTypeFormat_hhSmm;
                case Enums.FieldFormatType.Dd:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.DefRepGenFieldTypeFormat_Dd;
                case Enums.FieldFormatType.DdHhMm:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.DefRepGenFieldTypeFormat_DdHhSMm;
                case Enums.FieldFormatType.Mm:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.DefRepGenFieldTypeFormat_Mm;
                case Enums.FieldFormatType.DecimalFormat:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.DefRepGenFieldTypeFormat_DecimalFormat;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// テキストの位置
        /// </summary>
        /// <param name="textAlignmentType"></param>
        /// <returns></returns>
        public static string TextAlignmentTypeToString(Enums.TextAlignmentType textAlignmentType)
        {
            // Right, Center and Left map to the DefRepGenAlign* texts. Any other value returns
            // string.Empty rather than assuming an alignment.
            switch (textAlignmentType)
            {
                case Enums.TextAlignmentType.Right:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.DefRepGenAlignRight;
                case Enums.TextAlignmentType.Center:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.DefRepGenAlignCenter;
                case Enums.TextAlignmentType.Left:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.DefRepGenAlignLeft;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 項目データ種別
        /// </summary>
        /// <param name="fieldTypeFormat"></param>
        /// <returns></returns>
        public static string RepGenFormulFieldTypeToString(Enums.RepGenFormulFieldType fieldTypeFormat)
        {
            // Three calculated-field kinds, Normal, GroupSummary and ReportSummary, each have
            // their own DefRepGen*CalcField text. Other values return string.Empty.
            switch (fieldTypeFormat)
            {
                case Enums.RepGenFormulFieldType.Normal:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.DefRepGenNormalCalcField;
                case Enums.RepGenFormulFieldType.GroupSummary:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.DefRepGenGroupSummaryCalcField;
                case Enums.RepGenFormulFieldType.ReportSummary:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.DefRepGenReportSummaryCalcField;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 式演算子
        /// </summary>
        /// <param name="repGenFormulOperators"></param>
        /// <returns></returns>
        public static string RepGenFormulOperators(Enums.RepGenFormulOperatorsType repGenFormulOperators)
        {
            // Display counterpart of RepGenFormulOperatorsToString, covering the same twelve
            // operator members. Each returns a DefRepGen* resource text instead of a literal
            // symbol. And and Or share their resources with FilterModeTypeToString.
            switch (repGenFormulOperators)
            {
                case Enums.RepGenFormulOperatorsType.BracketOpen:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.DefRepGenBracketOpen;
                case Enums.RepGenFormulOperatorsType.BracketClose:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.DefRepGenBracketClose;
                case Enums.RepGenFormulOperatorsType.Multiplication:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.DefRepGenMultiplication;
                case Enums.RepGenFormulOperatorsType.Division:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.DefRepGenDivision;
                case Enums.RepGenFormulOperatorsType.Plus:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.DefRepGenPlus;
                case Enums.RepGenFormulOperatorsType.Minus:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.DefRepGenMinus;
                case Enums.RepGenFormulOperatorsType.Percent:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.DefRepGenPercent;
                case Enums.RepGenFormulOperatorsType.Equal:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.DefRepGenEqual;
                case Enums.RepGenFormulOperatorsType.Then:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.DefRepGenThen;
                case Enums.RepGenFormulOperatorsType.Else:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.DefRepGenElse;
                case Enums.RepGenFormulOperatorsType.And:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.DefRepGenAnd;
                case Enums.RepGenFormulOperatorsType.Or:
                    return BRIRARIA.ReportGenerator.Data.Properties.Resources.DefRepGenOr;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// AggregateFunctionType→英語文言
        /// </summary>
        /// <param name="aggregateFunctionType"></param>
        /// <returns></returns>
        public static string AggregateFunctionName(Enums.AggregateFunctionType aggregateFunctionType)
        {
            // Returns fixed English names spelled like the enum members, and reads no resources.
            // For example, CountDistinct returns "CountDistinct" even when AggregateFunction's
            // resource text for it differs. Unlisted values return string.Empty.
            switch (aggregateFunctionType)
            {
                case Enums.AggregateFunctionType.Sum:
                    return "Sum";
                case Enums.AggregateFunctionType.Avg:
                    return "Avg";
                case Enums.AggregateFunctionType.AvgI:
                    return "AvgI";
                case Enums.AggregateFunctionType.AvgD:
                    return "AvgD";
                case Enums.AggregateFunctionType.CountDistinct:
                    return "CountDistinct";
                case Enums.AggregateFunctionType.Count:
                    return "Count";
                case Enums.AggregateFunctionType.Max:
                    return "Max";
                case Enums.AggregateFunctionType.Min:
                    return "Min";
                default:
                    return string.Empty;
            }
        }
        #endregion 共通処理

        #endregion データ処理関連
    }
}
