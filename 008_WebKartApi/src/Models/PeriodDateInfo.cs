/*
 * Holds a begin date, end date and type, all kept as unparsed strings.
 */
namespace WebKartApi.Models
{
    public class PeriodDateInfo
    {
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string Type { get; set; }
    }
}
