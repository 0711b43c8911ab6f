/*
 * Describes one titled group of report columns, with its text and two indexes.
 */
namespace BRIRARIA.ReportGenerator.Data.BussinessObjectsInterfaces
{
    public interface IRepGenColumnTitleGroup
    {
        string Text { get; set; }
        int GroupingIndex { get; set; }
        int GroupIndex { get; set; }
    }
}
