using System;
using System.Collections.Generic;
using System.Data;
using Briraria.WebKart.Domain;
using WinKartWebService.Infrastructure.DAL;

namespace WebKartLib.Infrastructure.BusinessLL
{
    /// <summary>
    /// Extension forms of the date, number and table helpers the business layer calls on its values.
    /// </summary>
    public static class ExtensionMethods
    {
        public static List<T> ToList<T>(this DataTable table) where T : new()
        {
            return Repository.ToList<T>(table);
        }

        public static bool CheckInputDate(this string iDate)
        {
            return BrirariaUtility.CheckInputDate(iDate);
        }

        public static bool CheckInputTime(this string iTime)
        {
            return BrirariaUtility.CheckInputTime(iTime);
        }

        public static DateTime ConvertShamsiToMiladi(this string shamsiDate)
        {
            return BrirariaUtility.ConvertShamsiToMiladi(shamsiDate);
        }

        public static string ConevertFarsiNumberToLatin(this string inputString)
        {
            return BrirariaUtility.ConevertFarsiNumberToLatin(inputString);
        }

        public static string RemoveString(this string inputString, string value)
        {
            return inputString.Replace(value, string.Empty);
        }
    }
}
