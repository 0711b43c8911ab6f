/*
 * Returns every MamType row straight from the data layer.
 */
using System.Web;
using System.Data;
using WinKartWebService.Infrastructure.DAL;

namespace WinKartWebService.Infrastructure.BAL
{
    public class MamType
    {
        public static DataSet GetAll()
        {
            return Infrastructure.DAL.MamType.GetAll();
        }
    }
}
