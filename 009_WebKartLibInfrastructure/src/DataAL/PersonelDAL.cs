/*
 * Answers personnel questions, handles logins and changes permissions, mostly by forwarding to the
 * static Personels class, with a few calls to Request, DayWork, DataBase and BrirariaDbConnection.
 * The public members mostly let exceptions through, while several internal ones catch them and
 * return null, false or, for GetPersons, a totalRow of -1. Two static members build SQL text
 * themselves and run it with BrirariaDbConnection.BrirariaExecuteReader, first passing each user
 * value through EscapeSqlLiteral.
 */
using System.Collections.Generic;
using Briraria.WebKart.Domain;

namespace WebKartLib.Infrastructure.DataAL
{
    using System;
    using System.Data;
    using global::Briraria.WebKart.Domain;

    public class PersonelDAL
    {
        public DataSet GetPresentPersonel(string sectionCode, string adminPerno)
        {
            return Personels.PresentPersonel(sectionCode, adminPerno);
        }

        public string GetPersonByNameORperno(string personName)
        {
            return Personels.BrirariaFindPersonByNameORperno(personName);
        }

        public DataSet GetAccessPersonList(string perno, int permissionNumber)
        {
            return Personels.AccessPersonList(perno, permissionNumber);
        }

        public bool Eoslogin(string userName, string passWord)
        {
            return Personels.Eoslogin(userName, passWord);
        }

        public bool BrirariaUserlogin(string userCode, string userpass)
        {
            return Personels.BrirariaUserLogin(userCode, userpass);
        }

        public bool CheckHokm(string userName)
        {
            return Personels.CheckHokm(userName);
        }

        public bool ActivePerson(string perno)
        {
            return Personels.ActivePerson(perno);
        }

        /// <summary>
        /// year defaults to null, and the third argument to Personels.BrirariaPersonelDetail is
        /// always null.
        /// </summary>
        public Personels BrirariaPersonelDetail(string perno, string year = null)
        {
            return Personels.BrirariaPersonelDetail(perno, year, null);
        }

        /// <summary>
        /// Loads the detail record for the given value and returns true only when element 15 of its
        /// Permission (the sixteenth position) reads "1". Any other value gives false.
        /// </summary>
        public bool AbleToDeleteRejectedPage(string pageNo)
        {
            return Personels.BrirariaPersonelDetail(pageNo, null, null).Permission[15].ToString() == "1";
        }

        public bool IsFreeOFGroupManager(string perno)
        {
            return Personels.IsFreeOFGroupManager(perno);
        }

        /// <summary>
        /// This hierarchy check is answered by Request.HasHierarchy, not by Personels.
        /// </summary>
        public bool HasHierarchy(string perno, int hierarchyCode,string section)
        {
            return Request.HasHierarchy(perno, hierarchyCode, section);
        }

        public bool CheckEmployementDate(string perno)
        {
            return Personels.CheckEmployementDate(perno);
        }

        /// <summary>
        /// The fourth argument to Personels.BrirariaChangePassword is always false.
        /// </summary>
        public bool ChangePassword(string perno, string password, bool adminchanged)
        {
            return Personels.BrirariaChangePassword(perno, password, adminchanged, false);
        }

        /// <summary>
        /// Success means only that Personels.UpdatePermission did not throw.
        /// </summary>
        public bool UpdatePermission(string perno, string permission)
        {
            try
            {
                Personels.UpdatePermission(perno, permission);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool UpdateDomainUserName(string perno, string domain)
        {
            try
            {
                return Personels.BrirariaUpdateDomainUserName(perno, domain);
            }
            catch (Exception )
            {
                return false;
            }
            
        }

        /// <summary>
        /// The sort field is "personname" with an empty sort type, and the paging values are fixed
        /// at 1 and 10000. On any exception, totalRow is set to -1 (an out parameter must be
        /// assigned before returning) and null is returned.
        /// </summary>
        internal DataSet GetPersons(string sectionCode, string adminPerno, out int totalRow)
        {
            try
            {
                return Personels.GetPersonsWithPageing(sectionCode, adminPerno, "", "personname", 1, 10000, out totalRow);
            }
            catch (Exception )
            {
                totalRow = -1;
                return null;
            }
        }

        internal DataSet GetAbsentPersons(string sectionCode, string adminPerno, string date, string time)
        {
            try
            {
                return Personels.absencePersonel(sectionCode, adminPerno, date, time);
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Internal overload that fixes the permission number at 52. Unlike the public overload, it
        /// returns null instead of throwing.
        /// </summary>
        internal DataSet GetAccessPersonList(string adminPerno)
        {
            try
            {
                return Personels.AccessPersonList(adminPerno, 52);
            }
            catch (Exception)
            {
                return null;
            }
        }

        internal DataSet GetPersonsAttendanceStatus(string sectionCode, string adminPerno)
        {
            try
            {
                return Personels.totalReport(sectionCode, adminPerno);
            }
            catch (Exception)
            {
                return null;
            }
        }



        /// <summary>
        /// Reads a page's workflow through DataBase.PageWorkFlow, and returns null on any failure.
        /// </summary>
        internal DataSet GetPageWorkflow(string pageNo, string pageType, string year)
        {
            try
            {
                return DataBase.PageWorkFlow(pageNo, pageType, year);
            }
            catch (Exception)
            {
                return null;
            }
        }

        internal bool ChangeAdminPassword(string password)
        {
            return BrirariaDbConnection.BrirariaChangeAdminPassword(password);
        }

        internal List<DataRow> GetPersonCalendar(string perno)
        {
            return Personels.loadWorkCalendar(perno);
        }

        internal DataSet GetAbsentPersonelInCondition(string adminPerno, string motanavebDay, string motavaliDay)
        {
            return DayWork.AbsentPersonelInCondition(adminPerno, motanavebDay, motavaliDay);
        }

        internal string GetPersonFullName(string perno)
        {
            return Personels.PesonnelFullName(perno);
        }

        /// <summary>
        /// Doubles each single quote, which is how T-SQL writes a quote inside a '...' literal; for
        /// example, ab'c becomes ab''c. A null value stays null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the perno of the first row whose DomainLoginName equals userName. An empty
        /// result makes Rows[0] throw, and the catch turns that into an empty string, as it does
        /// for any database error. So string.Empty means either no match or a failure.
        /// </summary>
        public static string GetPernoOfUserName(string userName)
        {
            try
            {
                var query = " SELECT perno FROM person WHERE DomainLoginName = '" + EscapeSqlLiteral(userName) +
                            "'";
                var ds = BrirariaDbConnection.BrirariaExecuteReader(query);
                return ds.Tables[0].Rows[0]["perno"].ToString();
            }
            catch (Exception )
            {
                return string.Empty;
            }
        }


        /// <summary>
        /// Puts the WinKart database name from the connection settings into a USE statement at the
        /// start of the same batch, so the SELECT runs against that database. The query reads Users
        /// where Code and Password both equal the escaped inputs. True means at least one row
        /// matched; any exception gives false.
        /// </summary>
        public static bool LoginUser(string userCode, string userPass)
        {
            var winkartDb = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;
            var sql = new System.Text.StringBuilder();
            sql.AppendLine("USE " + winkartDb + " SELECT * ");
            sql.AppendLine("FROM Users");
            sql.AppendLine("where Code = '" + EscapeSqlLiteral(userCode) + "'");
            sql.AppendLine("and Password = '" + EscapeSqlLiteral(userPass) + "'");
            try
            {
                var ds = BrirariaDbConnection.BrirariaExecuteReader(sql.ToString());
                return ds.Tables[0].Rows.Count > 0;
            }
            catch
            {
                return false;
            }
        }
    }
}
