/*
 * Rebuilds the WebSelectedPerson rows owned by one user in a single batched SQL command. A DELETE
 * of that user's existing rows always comes first, so each call replaces the previous selection
 * rather than adding to it. Admins then get one row per qualifying person, optionally narrowed by
 * section, while other users get a single row pairing themselves with themselves. Failures surface
 * only through the boolean result.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;

namespace Briraria.WebKart.Domain
{
    public class WebSelectedPerson
    {
        /// <summary>
        /// Read once when the class is first used, then placed before ".." to form the
        /// database..table names in the SQL text.
        /// </summary>
        static readonly string Dbname = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;

        /// <summary>
        /// The perno is left-padded to 10 characters before binding, so "123" is sent as seven
        /// spaces followed by "123"; this padded value is the owning UserId and, for non-admins,
        /// also the selected person.
        /// </summary>
        public static bool InsertSelectedPerson(string perno, string section, bool isAdmin)
        {
            //string section sende il parametro -1 se devono essere selezonati tutti i dipendenti
            try
            {
                System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
                stringBuilder.Append("DELETE\n ");
                stringBuilder.Append("FROM " + Dbname + "..WebSelectedPerson \n ");
                stringBuilder.Append("WHERE UserId = @adminPerno \n ");
                // Both branches append to the same builder after the DELETE, so the delete and the
                // insert reach the server as one command text.
                if (isAdmin)
                {
                    stringBuilder.Append("INSERT INTO " + Dbname + "..WebSelectedPerson \n ");
                    stringBuilder.Append("SELECT @adminPerno, p.perno \n ");
                    stringBuilder.Append("FROM " + Dbname + "..Person p \n ");
                    stringBuilder.Append("LEFT OUTER JOIN " + BrirariaDbConnection.CreatedWinkartDbYearName("") + "..PrjRule pj ON p.Perno = pj.Perno \n ");
                    stringBuilder.Append("LEFT OUTER JOIN " + Dbname + "..jobInfo job ON job.PERNO = p.PERNO \n ");
                    // Only persons whose PrjRule date range covers today's value and whose jobInfo
                    // ENDDATE is null or empty are inserted.
                    stringBuilder.Append("WHERE pj.BEGINDATE <= @today AND pj.ENDDATE >= @today \n ");
                    stringBuilder.Append("AND ((job.ENDDATE is null) OR (job.ENDDATE = '')) ");
                    if (section.Trim() != "-1")
                    {
                        // The trimmed section works as a prefix match: "AB" matches sections "AB"
                        // and "ABC" but not "XAB".
                        stringBuilder.Append(" AND LTRIM(RTRIM(pj.SECTION)) LIKE @Section+'%' ");
                    }

                    List<SqlParameter> list = new List<SqlParameter>
                                          {
                                              new SqlParameter
                                                  {
                                                      ParameterName = "today",
                                                      Value = BrirariaUtility.TodayDate()[6]
                                                  },
                                              new SqlParameter
                                                  {
                                                      ParameterName = "adminPerno",
                                                      Value = perno.PadLeft(10)
                                                  }
                                          };
                    // This must match the condition that adds the LIKE clause, because the Section
                    // parameter is bound only when the query text references it.
                    if (section.Trim() != "-1")
                    {
                        list.Add(new SqlParameter()
                        {
                            ParameterName = "Section",
                            Value = section.Trim()
                        });
                    }
                    BrirariaDbConnection.BrirariaExecuteReaderWithParams(stringBuilder.ToString(), list.ToArray());
                }
                else
                {
                    stringBuilder.Append("INSERT INTO " + Dbname + "..WebSelectedPerson VALUES (@adminPerno, @adminPerno) \n ");
                    SqlParameter[] param = new SqlParameter[] {new SqlParameter
                                    {
                                        ParameterName = "adminPerno",
                                        Value = perno.PadLeft(10)
                                    }};

                    BrirariaDbConnection.BrirariaExecuteReaderWithParams(stringBuilder.ToString(), param);
                }

                return true;
            }
            catch (Exception)
            {
                // Any exception, including one thrown by a null perno or section, yields false and
                // the exception is discarded.
                return false;
            }
        }

    }
}
