using System.Collections.Generic;
using System.Data;
using WinKartWebService.Infrastructure.DAL;

namespace WebKartLib.Infrastructure.BusinessLL
{
    /// <summary>
    /// Extension form of the table helper the business layer calls on its tables; the date, number and text helpers' forms are
    /// 005's Briraria.WebKart.Domain.ExtensionMethods, which the portal uses too.
    /// </summary>
    public static class ExtensionMethods
    {
        public static List<T> ToList<T>(this DataTable table) where T : new()
        {
            return Repository.ToList<T>(table);
        }
    }
}
