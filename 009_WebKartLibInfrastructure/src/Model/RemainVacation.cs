/*
 * Holds a status and two remaining amounts, all strings and null until set.
 */
namespace WebKartLib.Infrastructure.Model
{
    public class RemainVacation
    {
        public string Status { get; set; }
        public string RemainUptoMonthOrPeriod { get; set; }
        public string RemainUptoYearbyMonthOrPeriod { get; set; }
    }
}
