/*
 * Passes a person number and year unchanged to the data layer's MorLMah query.
 */
using System.Web;
using System.Data;
using WinKartWebService.Infrastructure.DAL;

namespace WinKartWebService.Infrastructure.BAL
{
    public class MorLMah
    {
        public static DataSet Get(string perno, string year)
        {
            return Infrastructure.DAL.MorLMah.Get(perno, year);
        }
    }
}
