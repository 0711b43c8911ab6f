/*
 * Keeps a cached list of pages with per-role access flags read from the pageAccess table, and
 * writes changes back. pageItem is an immutable value whose equality covers all six fields.
 * pageList loads the table under a lock and serves the cached list afterwards. insertPage and
 * updatePage run SQL against the WinKart database and, on success, set the cache to null so the
 * next read reloads it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace Briraria.WebKart.Domain
{
    public class pageAccess
    {
        /// <summary>
        /// Immutable row of the pageAccess table. The Text properties turn each flag into a fixed
        /// label when set and an empty string otherwise, for display.
        /// </summary>
        public sealed class pageItem : IEquatable<pageItem>
        {
            private readonly int _pageAccessId;
            private readonly string _Title;
            private readonly string _Url;
            private readonly bool _AdminAllowAccess;
            private readonly bool _ManagerAllowAccess;
            private readonly bool _EmployeeAllowAccess;
            public pageItem(int pageAccessId, string title, string url, bool adminAllowAccess, bool managerAllowAccess, bool employeeAllowAccess)
            {
                _pageAccessId = pageAccessId;
                _Title = title;
                _Url = url;
                _AdminAllowAccess = adminAllowAccess;
                _ManagerAllowAccess = managerAllowAccess;
                _EmployeeAllowAccess = employeeAllowAccess;
            }
            public override bool Equals(object obj) { if (obj is pageItem) return Equals((pageItem)obj); return false; }

            /// <summary>
            /// Two items are equal only when id, title, url and all three flags match; the default
            /// comparers treat two null strings as equal.
            /// </summary>
            public bool Equals(pageItem obj) { if (obj == null) return false; if (!System.Collections.Generic.EqualityComparer<int>.Default.Equals(_pageAccessId, obj._pageAccessId)) return false; if (!System.Collections.Generic.EqualityComparer<string>.Default.Equals(_Title, obj._Title)) return false; if (!System.Collections.Generic.EqualityComparer<string>.Default.Equals(_Url, obj._Url)) return false; if (!System.Collections.Generic.EqualityComparer<bool>.Default.Equals(_AdminAllowAccess, obj._AdminAllowAccess)) return false; if (!System.Collections.Generic.EqualityComparer<bool>.Default.Equals(_ManagerAllowAccess, obj._ManagerAllowAccess)) return false; if (!System.Collections.Generic.EqualityComparer<bool>.Default.Equals(_EmployeeAllowAccess, obj._EmployeeAllowAccess)) return false; return true; }

            /// <summary>
            /// The hash XORs the field hashes. Equal items always hash alike, but items whose
            /// differences cancel out, such as two flags swapped, can share a hash.
            /// </summary>
            public override int GetHashCode() { int hash = 0; hash ^= System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(_pageAccessId); hash ^= System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(_Title); hash ^= System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(_Url); hash ^= System.Collections.Generic.EqualityComparer<bool>.Default.GetHashCode(_AdminAllowAccess); hash ^= System.Collections.Generic.EqualityComparer<bool>.Default.GetHashCode(_ManagerAllowAccess); hash ^= System.Collections.Generic.EqualityComparer<bool>.Default.GetHashCode(_EmployeeAllowAccess); return hash; }

            public override string ToString() { return string.Format("{{ pageAccessId = {0}, Title = {1}, Url = {2}, AdminAllowAccess = {3}, ManagerAllowAccess = {4}, EmployeeAllowAccess = {5} }}", _pageAccessId, _Title, _Url, _AdminAllowAccess, _ManagerAllowAccess, _EmployeeAllowAccess); }

            public int pageAccessId { get { return _pageAccessId; } }

            public string Title { get { return _Title; } }

            public string Url { get { return _Url; } }

            public bool AdminAllowAccess { get { return _AdminAllowAccess; } }

            public bool ManagerAllowAccess { get { return _ManagerAllowAccess; } }

            public bool EmployeeAllowAccess { get { return _EmployeeAllowAccess; } }
            public string AdminAllowAccessText { get { return _AdminAllowAccess ? "دارد" : ""; } }
            public string ManagerAllowAccessText { get { return _ManagerAllowAccess ? "دارد" : ""; } }
            public string EmployeeAllowAccessText { get { return _EmployeeAllowAccess ? "دارد" : ""; } }
        }
        /// <summary>
        /// Guards the load of _dsPages; the writers do not take it and only reset the field to
        /// null.
        /// </summary>
        static object objLoad = new object();
        private static List<pageItem> _dsPages;
        static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        public static List<pageItem> pageList
        {
            get
            {
                // A failed query leaves the cache null, so the next read tries again.
                if (_dsPages == null)
                {
                    lock (objLoad)
                    {
                        try
                        {
                            // Rows are mapped by column name, and the Url is lowercased while
                            // caching. A null id or flag makes Convert throw, which lands in the
                            // catch.
                            _dsPages = BrirariaDbConnection.BrirariaExecuteReader(@"SELECT * FROM pageAccess").Tables[0].Rows.OfType<DataRow>().
                                Select(x => new pageItem(Convert.ToInt32(x["pageAccessId"]), x["Title"].ToString(), x["Url"].ToString().ToLower(), Convert.ToBoolean(x["AdminAllowAccess"]),
                                    Convert.ToBoolean(x["ManagerAllowAccess"]), Convert.ToBoolean(x["EmployeeAllowAccess"]))).ToList();
                        }
                        catch
                        { _dsPages = null; }
                    }
                }
                return _dsPages;
            }
        }
        public static bool insertPage(string Url, string Title, bool AdminAllowAccess, bool ManagerAllowAccess, bool EmployeeAllowAccess)
        {
            try
            {
                // The INSERT ... SELECT adds the row only when no existing row has the same Url,
                // so a duplicate url is skipped. Title goes into an N'' literal to keep Unicode
                // text, and the flags are written as 1 or 0.
                BrirariaDbConnection.BrirariaExecuteNonQuery(string.Format(@"INSERT INTO {0}..pageAccess
                                                   (Url, Title, AdminAllowAccess, ManagerAllowAccess, EmployeeAllowAccess)
                                                    SELECT     '{1}' AS Url, N'{2}' AS Title, {3} AS AdminAllowAccess, {4} AS ManagerAllowAccess, 
                        {5} AS EmployeeAllowAccess
WHERE     ('{1}' NOT IN
                            (SELECT     Url
                            FROM         {0}..pageAccess AS p))", BrirariaDbConnection.CreatedConnectionSting().WinKartDBname, EscapeSql(Url), EscapeSql(Title), AdminAllowAccess ? 1 : 0, ManagerAllowAccess ? 1 : 0, EmployeeAllowAccess ? 1 : 0));
                // Clearing the cache forces pageList to reload on its next read; on failure the
                // cache is kept.
                _dsPages = null;
                return true;
            }
            catch (Exception) { return false; }
        }
        /// <summary>
        /// Updates the title and flags by pageAccessId; the url cannot be changed here.
        /// </summary>
        public static bool updatePage(int pageAccessId, string Title, bool AdminAllowAccess, bool ManagerAllowAccess, bool EmployeeAllowAccess)
        {
            try
            {
                BrirariaDbConnection.BrirariaExecuteNonQuery(string.Format(@"UPDATE {0}..pageAccess SET Title = N'{1}', AdminAllowAccess = {2}, ManagerAllowAccess = {3}, EmployeeAllowAccess = {4} WHERE (pageAccessId = {5})", BrirariaDbConnection.CreatedConnectionSting().WinKartDBname, EscapeSql(Title), AdminAllowAccess ? 1 : 0, ManagerAllowAccess ? 1 : 0, EmployeeAllowAccess ? 1 : 0, pageAccessId));
                _dsPages = null;
                return true;
            }
            catch (Exception) { return false; }

        }
    }
}
