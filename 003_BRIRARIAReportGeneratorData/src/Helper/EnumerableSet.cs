/*
 * Builds lookup dictionaries for filling selection lists, with one static method per enum. Each
 * call walks Enum.GetValues for its enum, passes every value through the matching
 * EnumToStringConvertor method, and stores the pair. Most methods return value-to-text maps;
 * EnumerableAggregateFunction alone returns a text-to-value map. Every call builds a new
 * dictionary, so a caller can change the result without affecting later calls. A member the
 * converter does not list gets that converter's fallback, which is empty text for several enums
 * and a fixed text for others.
 */
using System;
using System.Collections.Generic;

namespace BRIRARIA.ReportGenerator.Data.Helper
{
    /// <summary>
    /// コンボボックスリストの作成
    /// </summary>
    public class EnumerableSet
    {
        /// <summary>
        /// FilterConditionDateTime用
        /// </summary>
        /// <returns></returns>
        public static Dictionary<Enums.FilterConditionDateTimeType, string> EnumerableFilterConditionDateTime()
        {
            var convertCollection = new Dictionary<Enums.FilterConditionDateTimeType, string>();
            // Enum.GetValues yields the defined values in ascending order of their underlying
            // numbers. Each value arrives boxed as object, which is why it is cast both for the
            // key and for the converter argument.
            foreach (var filterConditionDateTime in Enum.GetValues(typeof(BRIRARIA.ReportGenerator.Data.Helper.Enums.FilterConditionDateTimeType)))
            {
                // Dictionary.Add throws ArgumentException if the same key is added twice. A
                // date-time member without its own converter case is still added, labelled with
                // the EqualTo text.
                convertCollection.Add((Enums.FilterConditionDateTimeType)filterConditionDateTime, EnumToStringConvertor.FilterConditionDateTimeToString((Enums.FilterConditionDateTimeType)filterConditionDateTime));
            }

            return convertCollection;
        }
        
       /// <summary>
        /// FilterConditionString用
        /// </summary>
        /// <returns></returns>
        public static Dictionary<Enums.FilterConditionStringType, string> EnumerableFilterConditionString()
        {
            var convertCollection = new Dictionary<Enums.FilterConditionStringType, string>();
            foreach (var filterConditionString in Enum.GetValues(typeof(BRIRARIA.ReportGenerator.Data.Helper.Enums.FilterConditionStringType)))
            {
                // Members with no text-matching case in the converter are still added, with
                // string.Empty as their label.
                convertCollection.Add((Enums.FilterConditionStringType)filterConditionString, EnumToStringConvertor.FilterConditionStringToString((Enums.FilterConditionStringType)filterConditionString));
            }

            return convertCollection;
        }

        /// <summary>
        /// FilterConditionNumeric用
        /// </summary>
        /// <returns></returns>
        public static Dictionary<Enums.FilterConditionNumericType, string> EnumerableFilterConditionNumeric()
        {
            var convertCollection = new Dictionary<Enums.FilterConditionNumericType, string>();
            foreach (var filterConditionNumeric in Enum.GetValues(typeof(BRIRARIA.ReportGenerator.Data.Helper.Enums.FilterConditionNumericType)))
            {
                // Numeric members outside the eight comparison cases receive string.Empty from the
                // converter, but they are kept in the dictionary.
                convertCollection.Add((Enums.FilterConditionNumericType)filterConditionNumeric, EnumToStringConvertor.FilterConditionNumericToString((Enums.FilterConditionNumericType)filterConditionNumeric));
            }

            return convertCollection;
        }

        /// <summary>
        /// FilterConditionBoolean用
        /// </summary>
        /// <returns></returns>
        public static Dictionary<Enums.FilterConditionBooleanType, string> EnumerableFilterConditionBoolean()
        {
            var convertCollection = new Dictionary<Enums.FilterConditionBooleanType, string>();
            foreach (var filterConditionBoolean in Enum.GetValues(typeof(BRIRARIA.ReportGenerator.Data.Helper.Enums.FilterConditionBooleanType)))
            {
                // Only the two equality members get non-fallback texts. Any other
                // Boolean-condition member is stored with string.Empty.
                convertCollection.Add((Enums.FilterConditionBooleanType)filterConditionBoolean, EnumToStringConvertor.FilterConditionBooleanToString((Enums.FilterConditionBooleanType)filterConditionBoolean));
            }

            return convertCollection;
        }

        /// <summary>
        /// FilterConditionExpression用
        /// </summary>
        /// <returns></returns>
        public static Dictionary<Enums.FilterConditionExpressionType, string> EnumerableFilterConditionExpression()
        {
            var convertCollection = new Dictionary<Enums.FilterConditionExpressionType, string>();
            foreach (var filterConditionExpression in Enum.GetValues(typeof(BRIRARIA.ReportGenerator.Data.Helper.Enums.FilterConditionExpressionType)))
            {
                // Uses the expression converter, whose texts come from resources shared with the
                // general and numeric condition mappings.
                convertCollection.Add((Enums.FilterConditionExpressionType)filterConditionExpression, EnumToStringConvertor.FilterConditionExpressionToString((Enums.FilterConditionExpressionType)filterConditionExpression));
            }

            return convertCollection;
        }

        /// <summary>
        /// SortType用
        /// </summary>
        /// <returns></returns>
        public static Dictionary<Enums.SortType, string> EnumerableSortType()
        {
            var convertCollection = new Dictionary<Enums.SortType, string>();
            foreach (var sortType in Enum.GetValues(typeof(BRIRARIA.ReportGenerator.Data.Helper.Enums.SortType)))
            {
                // Each defined sort direction becomes a key. One without an ASC or DESC case would
                // be stored with an empty label.
                convertCollection.Add((Enums.SortType)sortType, EnumToStringConvertor.FilterSortTypeToString((Enums.SortType)sortType));
            }

            return convertCollection;
        }

        /// <summary>
        /// RelationType用
        /// </summary>
        /// <returns></returns>
        public static Dictionary<Enums.RelationType, string> EnumerableRelationType()
        {
            var convertCollection = new Dictionary<Enums.RelationType, string>();
            foreach (var relationType in Enum.GetValues(typeof(BRIRARIA.ReportGenerator.Data.Helper.Enums.RelationType)))
            {
                // Relation members other than one-to-one and one-to-many would appear with an
                // empty label.
                convertCollection.Add((Enums.RelationType)relationType, EnumToStringConvertor.FilterRelationTypeToString((Enums.RelationType)relationType));
            }

            return convertCollection;
        }

        /// <summary>
        /// ページの向き
        /// </summary>
        /// <returns></returns>
        public static Dictionary<Enums.PageOrientaionType, string> EnumerablePageOrientation()
        {
            var convertCollection = new Dictionary<Enums.PageOrientaionType, string>();
            foreach (var pageOrientation in Enum.GetValues(typeof(BRIRARIA.ReportGenerator.Data.Helper.Enums.PageOrientaionType)))
            {
                // Every orientation member receives one of the two orientation texts, because the
                // converter's default returns the Portrait text.
                convertCollection.Add((Enums.PageOrientaionType)pageOrientation, EnumToStringConvertor.PageOrientaionToString((Enums.PageOrientaionType)pageOrientation));
            }

            return convertCollection;
        }

        /// <summary>
        /// ページ番号の位置
        /// </summary>
        /// <returns></returns>
        public static Dictionary<Enums.PageNumberPositionType, string> EnumerablePageNumberPosition()
        {
            var convertCollection = new Dictionary<Enums.PageNumberPositionType, string>();
            foreach (var pageNumberPosition in Enum.GetValues(typeof(BRIRARIA.ReportGenerator.Data.Helper.Enums.PageNumberPositionType)))
            {
                // Calls PageNumberPosition rather than PageNumberPositionToString, so NoPageNumber
                // is matched by an explicit case. Both methods give it the same resource text, but
                // their fallbacks for other members differ.
                convertCollection.Add((Enums.PageNumberPositionType)pageNumberPosition, EnumToStringConvertor.PageNumberPosition((Enums.PageNumberPositionType)pageNumberPosition));
            }

            return convertCollection;
        }

        /// <summary>
        /// 用紙サイズ
        /// </summary>
        /// <returns></returns>
        public static Dictionary<Enums.PaperSizeType, string> EnumerablePaperSize()
        {
            var convertCollection = new Dictionary<Enums.PaperSizeType, string>();
            foreach (var paperSize in Enum.GetValues(typeof(BRIRARIA.ReportGenerator.Data.Helper.Enums.PaperSizeType)))
            {
                // A paper-size member without its own case is labelled with the A4 text. Two
                // entries could then share a label while keeping distinct keys.
                convertCollection.Add((Enums.PaperSizeType)paperSize, EnumToStringConvertor.PaperSize((Enums.PaperSizeType)paperSize));
            }

            return convertCollection;
        }

        /// <summary>
        /// 集計関数用
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, Enums.AggregateFunctionType> EnumerableAggregateFunction()
        {
            // Reversed direction: the display text is the key and the enum value is the value, so
            // a selected label can be turned back into an AggregateFunctionType.
            var convertCollection = new Dictionary<string, Enums.AggregateFunctionType>();
            foreach (var sortType in Enum.GetValues(typeof(Enums.AggregateFunctionType)))
            {
                // Add rejects repeated keys. If two members produce equal text, including two that
                // both fall to the empty-string default, this method throws ArgumentException.
                convertCollection.Add(EnumToStringConvertor.AggregateFunction((Enums.AggregateFunctionType)sortType), (Enums.AggregateFunctionType)sortType);
            }

            return convertCollection;
        }

        /// <summary>
        /// 見出し&集計テンプレート名用
        /// </summary>
        /// <returns></returns>
        public static Dictionary<Enums.TemplateNameType, string> EnumerableTemplateName()
        {
            var convertCollection = new Dictionary<Enums.TemplateNameType, string>();
            foreach (var sortType in Enum.GetValues(typeof(Enums.TemplateNameType)))
            {
                // A template member without its own case gets the blue template text from the
                // converter's default.
                convertCollection.Add((Enums.TemplateNameType)sortType, EnumToStringConvertor.PageTemplateToString((Enums.TemplateNameType)sortType));
            }

            return convertCollection;
        }
   }
}
