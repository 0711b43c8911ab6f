/*
 * Passes a person number and year unchanged to the data layer's MorLPrd query, without normalizing
 * the person number.
 */
using System.Web;
using System.Data;
using WinKartWebService.Infrastructure.DAL;
using WinKartWebService.Infrastructure.Common;
using static WinKartWebService.Infrastructure.Entities.Entities;

namespace WinKartWebService.Infrastructure.BAL
{
    public class MorLPrd
    {
        public static DataSet Get(string perno, string year)
        {
            return Infrastructure.DAL.MorLPrd.Get(perno, year);
        }
    }
}
