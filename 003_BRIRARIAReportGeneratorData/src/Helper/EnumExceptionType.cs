/*
 * Names two error kinds: no date filter and no period filter.
 */
namespace BRIRARIA.ReportGenerator.Data.Helper
{
    public enum EnumExceptionType
    {
        NoDateFilter,
        NoPeriodFilter,
    }
}
