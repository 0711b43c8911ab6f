/*
 * Every method but RemoveString hands its receiver to the BrirariaUtility method of the same name
 * and returns that result unchanged, so null or malformed input behaves as it does there. As
 * extension methods they can be called on a null receiver without an immediate
 * NullReferenceException.
 */
using System;
using System.Collections;

namespace Briraria.WebKart.Domain
{
    /// <summary>
    /// Extension forms of BrirariaUtility's date, number and text helpers, as the portal and the API's business layer call them on their values.
    /// </summary>
    public static class ExtensionMethods
    {
        public static DateTime ConvertShamsiToMiladi(this string shamsiDate)
        {
            return BrirariaUtility.ConvertShamsiToMiladi(shamsiDate);
        }

        /// <summary>
        /// The ArrayList is returned as BrirariaUtility builds it.
        /// </summary>
        public static ArrayList ConvertMiladiToShamsi(this DateTime miladiDate)
        {
            return BrirariaUtility.ConvertMiladiToShamsi(miladiDate);
        }

        public static string ConevertFarsiNumberToLatin(this string inputString)
        {
            return BrirariaUtility.ConevertFarsiNumberToLatin(inputString);
        }

        public static string ConevertLatinNumberToFarsi(this string inputString)
        {
            return BrirariaUtility.ConevertLatinNumberToFarsi(inputString);
        }

        public static string To2Digit(this string inStr)
        {
            return BrirariaUtility.To2Digit(inStr);
        }

        public static string DecodeContent(this string input)
        {
            return BrirariaUtility.DecodeContent(input);
        }

        public static bool CheckInputDate(this string iDate)
        {
            return BrirariaUtility.CheckInputDate(iDate);
        }

        public static bool CheckInputTime(this string iTime)
        {
            return BrirariaUtility.CheckInputTime(iTime);
        }

        public static string RemoveString(this string inputString, string value)
        {
            // string.Replace removes every occurrence, so "10:30".RemoveString(":") gives "1030".
            // A null receiver throws NullReferenceException, a null value throws
            // ArgumentNullException and an empty value throws ArgumentException.
            return inputString.Replace(value, string.Empty);
        }
    }
}
