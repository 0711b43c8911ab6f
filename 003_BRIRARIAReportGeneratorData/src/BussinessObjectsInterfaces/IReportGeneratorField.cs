using System.Collections.Generic;
using BRIRARIA.ReportGenerator.Data.Helper;

namespace BRIRARIA.ReportGenerator.Data.BussinessObjectsInterfaces
{
    /// <summary>
    /// Describes one report column: where it comes from, how the user renamed, sorted, filtered and
    /// grouped it, and how it is printed. Name is the field's name in the system, while Alias and
    /// AliasByUser hold names the user gave it. TableName is needed when the query is built against
    /// the database. EntityFullName is used instead when the application supplies the data from its
    /// own entity classes. A field is a formula when RepGenFormulFieldType says so, and its terms
    /// are then listed in FormulaConditionalList. Width is a byte, so it only holds 0 to 255; a
    /// larger width cannot be stored. SortOrder sets the order among sorted columns, and
    /// PositionOrder sets the order in which columns are printed. HierarchyFieldList is used to
    /// merge cells when a band becomes hierarchical.
    /// </summary>
    public interface IReportGeneratorField
    {
        /// <summary>
        /// sistem üzerindeki alan adı
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// kullanıcının alan için girdiği takma ad
        /// </summary>
        string Alias { get; set; }

        /// <summary>
        /// kullanıcı hangi alanı seçmiş ise , ilgili alanın seçili olduğu belirlenir.
        /// </summary>
        bool IsSelectedField { get; set; }

        /// <summary>
        /// Alanın datatype bilgisi , ,kullancının filtre işlemlerinde vs kullanılır
        /// </summary>
        string StrDataType { get; set; }

        /// <summary>
        /// Alanın sıralama yapılabilir olup olmadığı belirlenir.
        /// </summary>
        bool IsSortable { get; set; }

        /// <summary>
        /// Sıralama yapılacaksa hangi sıra ile yapılacağı
        /// </summary>
        int SortOrder { get; set; }

        /// <summary>
        /// Hangi sıralama işlemi yapılacağı bilgisi , asc desc gibi
        /// </summary>
        Enums.SortType SortType { get; set; }

        /// <summary>
        /// Alan üzerinde yapılacak filtrelerin listesi
        /// </summary>
        List<IReportGeneratorFilter> FilterList { get; set; }

        /// <summary>
        /// Bu alan group by yapılacak alan olarak seçiliyse bu proeprty true set edilmelidir.
        /// </summary>
        bool IsGroupByField { get; set; }

        /// <summary>
        /// Hangi sırada basılacağı bilgisi
        /// </summary>
        int PositionOrder { get; set; }

        /// <summary>
        /// Formatlanacaksa formatlama tipi
        /// </summary>
        Enums.FieldFormatType FieldFormatType { get; set; }

        int MinLength { get; set; }

        /// <summary>
        /// Band basmasında group by field olması durumunda mümkün toplamları almak için bu flaga bakılır
        /// </summary>
        Enums.AggregateFunctionType AggregateFunctionType { get; set; }

        /// <summary>
        /// Hiyeraşik hale gelen band için merged işlemleri bu listede tutulan bilgiler ile gerçekleştirilir.
        /// </summary>
        List<IReportGeneratorField> HierarchyFieldList { get; set; }

        /// <summary>
        /// Alanın hangi tabloda olduğu bilgisi , veritabanı üzerinden query oluşturuluyorsa gereklidir.
        /// </summary>
        string TableName { get; set; }

        /// <summary>
        /// Uygulama üzerinden veri aktarıyor ise , uygulamanın entity classlarını referans alan tablonun adı buraya yazılır.
        /// </summary>
        string EntityFullName { get; set; }

        /// <summary>
        /// Kullanıcının alan için oluşturduğu takma ad
        /// </summary>
        string AliasByUser { get; set; }

        /// <summary>
        /// Standart , formul , ve aggregate functiona bilgide kullanılmıştır
        /// </summary>
        Enums.RepGenFormulFieldType RepGenFormulFieldType { get; set; }

        /// <summary>
        /// Tipi formul ise birden fazla alanı birbiri ile operatora bağlayarak formulu tamamlayan bilgiler burada tutulur
        /// </summary>
        List<IReportGeneratorCalcFieldFormula> FormulaConditionalList { get; set; }

        int DayLength { get; set; }

        Enums.RepGenCustomAttributeType RepGenCustomAttribute { get; set; }

        /// <summary>
        /// kolonun üzerindeki yazının hangi açı ile çıkacağı bilgisi
        /// </summary>
        int TitleAngle { get; set; }

        /// <summary>
        /// Index of the column title group this column belongs to.
        /// </summary>
        int TitleGroupIndex { get; set; }

        /// <summary>
        /// kolonların genişliği , bazı kolonlara daha fazla alan veya az alan tanımlamak için , not: 255 den büyük olmaz
        /// </summary>
        byte Width { get; set; }

        /// <summary>
        /// Controls whether the column title is printed in the group header.
        /// </summary>
        bool IsPrintTitleInGroupHeader { get; set; }

        /// <summary>
        /// Kolon isiminin ne yönde hangi şekilde basılacağı bilgisi
        /// </summary>
        Enums.TextAlignmentType ColumnTextAlignmentType { get; set; }

        /// <summary>
        /// Kolon içerisindeki değerin ne yönde hangi şekilde basılacağı bilgisi
        /// </summary>
        Enums.TextAlignmentType ValueTextAlignmentType { get; set; }
    }
}
