/*
 * Three static pass-throughs that forward their arguments to the matching DAL.PrjRule methods and
 * return the DataSet unchanged; no validation, normalization or error handling happens at this
 * layer.
 */
using System.Data;

namespace WinKartWebService.Infrastructure.BAL
{
    public class PrjRule
    {
        public static DataSet GetPrjRule(string year)
        {
            return Infrastructure.DAL.PrjRule.GetPrjRule(year);
        }

        public static DataSet Get(bool isPerno, string value, string date, string year)
        {
            return Infrastructure.DAL.PrjRule.Get(isPerno, value, date, year);
        }

        public static DataSet GetByWorkGroup(bool isPerno, string value, string date, string year)
        {
            return Infrastructure.DAL.PrjRule.GetByWorkGroup(isPerno, value, date, year);
        }
    }
}
