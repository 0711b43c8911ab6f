/*
 * Carries a named location given as Longtitude and Latitude strings and an integer radius. It also
 * holds lists of personnel and section identifiers plus single Perno and Section values. The
 * coordinates are strings, so no numeric range is enforced here.
 */
using System.Collections.Generic;

namespace WebKartApi.Models
{
    public class GeoLocationModel
    {
        public long Id { get; set; }
        public string Longtitude { get; set; }
        public string Latitude { get; set; }
        public int radius { get; set; }
        public string Name { get; set; }
        public List<string> PersonnelList { get; set; }
        public List<string> SectionList { get; set; }
        public string Perno { get; set; }
        public string Section { get; set; }
    }
}
