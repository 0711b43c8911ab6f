/*
 * Forwards a person's lookup for one month of a year to the data layer without normalizing the
 * person number.
 */
using System.Web;
using System.Data;
using WinKartWebService.Infrastructure.DAL;
using WinKartWebService.Infrastructure.Common;
using WinKartWebService.Infrastructure.Enums;
using static WinKartWebService.Infrastructure.Entities.Entities;

namespace WinKartWebService.Infrastructure.BAL
{
    public class MahWork
    {
        public static DataSet Get(string perno, string year, int month)
        {
            return Infrastructure.DAL.MahWork.Get(perno, year, month);
        }
    }
}
