/*
 * Reads and writes rows of the RRule table in a per-year database, whose name comes from
 * BrirariaDbConnection.CreatedWinkartDbYearName(year), and maps them to Entities.RRule objects.
 * Read methods match on the trimmed PERNO column and return either a raw DataSet or mapped
 * entities; most of them turn any exception into null, 0 or false. Insert, Update and Delete
 * change RRule and then call PrjRuleProcess, which deletes and re-inserts the person's PrjRule
 * data. When that succeeds, they call DbLog to write the new and old values to
 * BRIRARIALog..RRule_Log. Update and Delete read the existing row before changing it so the log
 * can carry the prior values. Insert numbers each new rule as the person's current highest RuleNo
 * plus one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using WinKartWebService.Infrastructure.Common;
using static WinKartWebService.Infrastructure.Entities.Entities;

namespace WinKartWebService.Infrastructure.DAL
{

    /// <summary>
    /// All members are static and keep no state between calls except DbName, so each method opens
    /// its own round trips through BrirariaDbConnection.
    /// </summary>
    public class RRule
    {
        /// <summary>
        /// Evaluated once during type initialization; if CreatedConnectionSting throws here, the
        /// first use of any RRule member fails with a TypeInitializationException instead of
        /// reaching the methods' own catch blocks.
        /// </summary>
        private static readonly string DbName = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, e.g. O'Hara
        /// becomes O''Hara. Null stays null, and string concatenation then inserts nothing between
        /// the quotes.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns every RRule column for one person in the given year's database. It returns null
        /// on any exception, and a DataSet with an empty table when the person has no rows, so
        /// callers must check for both.
        /// </summary>
        public static DataSet GetAllByPersonId(string personId, string year)
        {
            string winkartDbYearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            var sqlQuery = new StringBuilder();
            sqlQuery.Append("SELECT * ");
            // The year database name is placed into the FROM clause as-is; the two dots make SQL
            // Server use that database's default schema.
            sqlQuery.Append("FROM " + winkartDbYearName + "..RRule ");
            // Only the stored column is trimmed here; personId is escaped but not trimmed, so an
            // argument with leading spaces matches nothing.
            sqlQuery.Append("Where Ltrim(Rtrim(PERNO)) ='" + EscapeSql(personId) + "' ");

            try
            {
                return BrirariaDbConnection.BrirariaExecuteReader(sqlQuery.ToString());
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// Same query as GetAllByPersonId, narrowed to one RuleNo. Later methods index
        /// Tables[0].Rows[0] on its result, so it is their way of checking that the row exists.
        /// </summary>
        public static DataSet GetAllByPersonIdRuleNo(string personId, decimal ruleNo, string year)
        {
            string winkartDbYearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            var sqlQuery = new StringBuilder();
            sqlQuery.Append("SELECT * ");
            sqlQuery.Append("FROM " + winkartDbYearName + "..RRule ");
            // personId.Trim() runs before the try block, so a null personId throws
            // NullReferenceException to the caller instead of returning null. ruleNo is written as
            // a bare numeric literal, e.g. 3 gives "AND RuleNo = 3".
            sqlQuery.Append("Where Ltrim(Rtrim(PERNO)) ='" + EscapeSql(personId.Trim()) + "' AND RuleNo = " + ruleNo);

            try
            {
                return BrirariaDbConnection.BrirariaExecuteReader(sqlQuery.ToString());

            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// Maps the first matching row to an entity. It returns null when the query failed or found
        /// no row. PersonId is copied from the argument, not from the row.
        /// </summary>
        public static Entities.Entities.RRule GetByPersonIdRuleNo(string personId, decimal ruleNo, string year)
        {
            DataSet ds = GetAllByPersonIdRuleNo(personId, ruleNo, year);
            if (ds == null) return null;
            // The body returns on the first pass, so at most row 0 is ever read even if several
            // rows share the same person and RuleNo.
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                // A DBNull column prints as an empty string, which maps to null. Any other value
                // is unboxed with (decimal?), which succeeds only if the column holds a decimal;
                // another type throws InvalidCastException, and nothing in this method catches it.
                // RULENO is unboxed the same way.
                object patternCode = ds.Tables[0].Rows[i]["PatternCode"];
                object workGroup = ds.Tables[0].Rows[i]["WORKGROUP"];
                var rRule = new Entities.Entities.RRule()
                {
                    PersonId = personId,
                    KartNo = ds.Tables[0].Rows[i]["KARTNO"].ToString().Trim(),
                    SpesificKartNo = ds.Tables[0].Rows[i]["KartNo2"].ToString().Trim(),
                    BeginDate = ds.Tables[0].Rows[i]["BEGINDATE"].ToString().Trim(),
                    EndDate = ds.Tables[0].Rows[i]["ENDDATE"].ToString().Trim(),
                    RegDate = ds.Tables[0].Rows[i]["REGDATE"].ToString().Trim(),
                    RuleNo = (decimal)ds.Tables[0].Rows[i]["RULENO"],
                    PatternId = string.IsNullOrEmpty(patternCode.ToString().Trim()) ? null : (decimal?)patternCode,
                    IsShiftKar = ds.Tables[0].Rows[i]["isShiftKar"].ToString().Trim(),
                    Section = ds.Tables[0].Rows[i]["SECTION"].ToString().Trim(),
                    WorkGroup = (string.IsNullOrEmpty(workGroup.ToString().Trim()) ? null : (decimal?)workGroup)
                };
                return rRule;
            }

            return null;
        }

        /// <summary>
        /// Maps every row for the person. It returns an empty list when the query succeeded with no
        /// rows, and null only when GetAllByPersonId failed.
        /// </summary>
        public static List<Entities.Entities.RRule> GetListByPersonId(string personId, string year)
        {
            List<Entities.Entities.RRule> rRule = new List<Entities.Entities.RRule>();
            DataSet ds = GetAllByPersonId(personId, year);
            if (ds != null)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // Same nullable-decimal mapping as in GetByPersonIdRuleNo: empty text becomes
                    // null and anything else must already be a boxed decimal.
                    object patternCode = ds.Tables[0].Rows[i]["PatternCode"];
                    object workGroup = ds.Tables[0].Rows[i]["WORKGROUP"];
                    var rR = new Entities.Entities.RRule()
                    {
                        PersonId = personId,
                        KartNo = ds.Tables[0].Rows[i]["KARTNO"].ToString().Trim(),
                        SpesificKartNo = ds.Tables[0].Rows[i]["KartNo2"].ToString().Trim(),
                        BeginDate = ds.Tables[0].Rows[i]["BEGINDATE"].ToString().Trim(),
                        EndDate = ds.Tables[0].Rows[i]["ENDDATE"].ToString().Trim(),
                        RegDate = ds.Tables[0].Rows[i]["REGDATE"].ToString().Trim(),
                        RuleNo = (decimal)ds.Tables[0].Rows[i]["RULENO"],
                        PatternId = string.IsNullOrEmpty(patternCode.ToString().Trim()) ? null : (decimal?)patternCode,
                        IsShiftKar = ds.Tables[0].Rows[i]["isShiftKar"].ToString().Trim(),
                        Section = ds.Tables[0].Rows[i]["SECTION"].ToString().Trim(),
                        WorkGroup = (string.IsNullOrEmpty(workGroup.ToString().Trim()) ? null : (decimal?)workGroup)
                    };

                    rRule.Add(rR);
                }
                return rRule;

            }

            return null;
        }

        /// <summary>
        /// Returns the highest RuleNo for the person, not a row count. For rules 1, 2 and 5 it
        /// returns 5. With no rows, MAX yields NULL, and the conversion either gives 0 or throws
        /// and is caught as 0, so a first rule is numbered 1 by Insert.
        /// </summary>
        public static int GetPersonRuleCount(string personId, string year)
        {
            string winkartDbYearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            var sqlQuery = new StringBuilder();
            sqlQuery.Append("SELECT Max(RuleNo) ");
            sqlQuery.Append("FROM " + winkartDbYearName + "..RRule ");
            // As in GetAllByPersonIdRuleNo, Trim runs outside the try, so a null personId throws
            // to the caller.
            sqlQuery.Append("Where Ltrim(Rtrim(PERNO)) ='" + EscapeSql(personId.Trim()) + "' ");

            try
            {
                return Convert.ToInt32(BrirariaDbConnection.BrirariaExecuteScalar(sqlQuery.ToString()));
            }
            catch
            {
                return 0;
            }

        }

        /// <summary>
        /// Removes one rule and records it in the log as a deletion (ActionType 3). Any exception,
        /// including one from a missing row, makes it return false.
        /// </summary>
        public static bool Delete(string personId, decimal ruleNo, string year, string userId)
        {
            try
            {
                string winkartDbYearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                // Read before the DELETE because its KartNo is passed to PrjRuleProcess once the
                // row is gone.
                Entities.Entities.RRule oldRRule = GetByPersonIdRuleNo(personId, ruleNo, year);
                var __sqlQuery = new StringBuilder();
                // Unlike the read methods, the key values go in as SqlParameters. The stored PERNO
                // is trimmed, and the @perno value is compared as passed.
                __sqlQuery.Append("DELETE " +
                        " FROM " + winkartDbYearName + "..RRule " +
                        " Where  Ltrim(Rtrim(PERNO)) = @perno AND RULENO = @ruleNo");
                var param = new List<SqlParameter>
                                 {
                                        new SqlParameter()
                                           {
                                               ParameterName = "perno", Value= personId
                                           },
                        new SqlParameter()
                                           {
                                               ParameterName = "ruleNo", Value= ruleNo
                                           }
                                 };

                // Snapshot of the row taken before deleting so the log can hold the deleted
                // values. If no row exists, Rows[0] throws and the method returns false before any
                // DELETE runs; a null DataSet fails the same way.
                DataTable dt = GetAllByPersonIdRuleNo(personId, ruleNo, year).Tables[0];
                var rRule = new Entities.Entities.RRule()
                {
                    PersonId = personId,
                    RuleNo = ruleNo,

                    BeginDate = dt.Rows[0]["BEGINDATE"].ToString(),
                    EndDate = dt.Rows[0]["ENDDATE"].ToString(),
                    KartNo = dt.Rows[0]["KARTNO"].ToString(),
                    RegDate = dt.Rows[0]["REGDATE"].ToString(),
                    Section = dt.Rows[0]["SECTION"].ToString(),
                    WorkGroup = (string.IsNullOrEmpty(dt.Rows[0]["WORKGROUP"].ToString()))
                                    ? 0
                                    : Convert.ToDecimal(dt.Rows[0]["WORKGROUP"].ToString()),
                    SpesificKartNo = dt.Rows[0]["KartNo2"].ToString(),
                    IsShiftKar = dt.Rows[0]["isShiftKar"].ToString(),
                    PatternId = (string.IsNullOrEmpty(dt.Rows[0]["PatternCode"].ToString()))
                                    ? 0
                                    : Convert.ToDecimal(dt.Rows[0]["PatternCode"].ToString())
                };

                // BrirariaExecuteNonQueryWithParametrs reports success as a bool, and a false
                // result ends with false without touching PrjRule or the log.
                if (BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(__sqlQuery.ToString(), param.ToArray()))
                {
                    // Success is confirmed by reading the key back. If a row with the same person
                    // and RuleNo still exists, nothing else is done and the method returns false.
                    if (GetByPersonIdRuleNo(personId, ruleNo, year) == null)
                    {
                        // Rebuilds the person's PrjRule data using the deleted rule's KartNo. Its
                        // result is not checked, so Delete still returns true if this step fails.
                        PrjRuleProcess(personId, oldRRule.KartNo, year);
                        // ActionTime uses the long time pattern of the current culture, e.g.
                        // "14:05:09". DbLog sends it as an 8-character Char parameter.
                        var logDbParameters = new LogDbParameters()
                            {
                                UserCode = userId,
                                ActionDate = Utility.TodayDate()[3].ToString(),
                                ActionTime = DateTime.Now.ToString("T"),
                                ActionType = 3,
                                RecYear = year
                            };
                        // DbLog puts its first argument in the _N (new) columns, so a deletion is
                        // logged as an all-empty new side with the deleted snapshot as the old
                        // side.
                        DbLog(new Entities.Entities.RRule()
                        {
                            PersonId = string.Empty,
                            RuleNo = 0,
                            BeginDate = string.Empty,
                            EndDate = string.Empty,
                            KartNo = string.Empty,
                            RegDate = string.Empty,
                            Section = string.Empty,
                            WorkGroup = 0,
                            SpesificKartNo = string.Empty,
                            IsShiftKar = string.Empty,
                            PatternId = 0
                        }, rRule, logDbParameters);
                        return true;
                    }
                    return false;
                }
                return false;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Inserts a rule under a RuleNo it computes itself, ignoring rule.RuleNo. It then rebuilds
        /// PrjRule and logs the insertion (ActionType 1). If the PrjRule step fails, it removes the
        /// new row again and returns false.
        /// </summary>
        public static bool Insert(Entities.Entities.RRule rule, string year, string userId)
        {
            try
            {
                string winkartDbYearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                // The new number is the person's highest RuleNo plus one, e.g. 4 gives 5. With no
                // existing rows, GetPersonRuleCount gives 0 and the first rule gets 1. The read
                // and the INSERT are separate round trips.
                int i = GetPersonRuleCount(rule.PersonId, year) + 1;
                var insCmd = new StringBuilder();
                insCmd.Append("INSERT INTO " + winkartDbYearName + "..RRule ");
                insCmd.Append("([PERNO], [BEGINDATE], [ENDDATE], [KARTNO], [RULENO], [REGDATE], [SECTION], [WORKGROUP], [KartNo2], [isShiftKar], [PatternCode]) ");
                insCmd.Append("VALUES (@perno, @beginDate, @endDate, @kartNo, @ruleNo, @regDate, @section, @workGroup, @kartNo2, @isShiftKar, @patternCode)");

                // WorkGroup and PatternId are typed Decimal explicitly so a null can go as
                // DBNull.Value. The other parameters take their SQL type from the .NET value.
                var param = new List<SqlParameter>
                             {
                                    new SqlParameter()
                                       {
                                           ParameterName = "perno", Value= rule.PersonId
                                       },
                                       new SqlParameter()
                                       {
                                           ParameterName = "beginDate", Value= rule.BeginDate
                                       },
                                       new SqlParameter()
                                       {
                                           ParameterName = "endDate", Value= rule.EndDate
                                       },
                                       new SqlParameter()
                                       {
                                           ParameterName = "kartNo", Value= rule.KartNo
                                       },
                                       new SqlParameter()
                                       {
                                           ParameterName = "ruleNo", Value= i
                                       },
                                       new SqlParameter()
                                       {
                                           ParameterName = "regDate", Value= rule.RegDate
                                       },
                                       new SqlParameter()
                                       {
                                           ParameterName = "section", Value= rule.Section
                                       },
                                       new SqlParameter()
                                       {
                                           ParameterName = "workGroup", SqlDbType= SqlDbType.Decimal, Value= rule.WorkGroup == null ? DBNull.Value : (object)rule.WorkGroup
                                       },
                                        new SqlParameter()
                                       {
                                           ParameterName = "kartNo2", Value= rule.SpesificKartNo
                                       },
                                        new SqlParameter()
                                       {
                                           ParameterName = "isShiftKar", Value= rule.IsShiftKar
                                       },
                                        new SqlParameter()
                                       {

                                           ParameterName = "patternCode", SqlDbType= SqlDbType.Decimal, Value=rule.PatternId == null ? DBNull.Value : (object)rule.PatternId
                                       }
                             };
                
                if (BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(insCmd.ToString(), param.ToArray()))
                {

                    // PrjRuleProcess receives the new KartNo. Only when it returns true is the
                    // insertion logged with no old record.
                    if (PrjRuleProcess(rule.PersonId, rule.KartNo, year))
                    {
                        var logDbParameters = new LogDbParameters()
                            {
                                UserCode = userId,
                                ActionDate = Utility.TodayDate()[3].ToString(),
                                ActionTime = DateTime.Now.ToString("T"),
                                ActionType = 1,
                                RecYear = year
                            };
                        DbLog(rule, null, logDbParameters);
                        return true;
                    }
                    // The new row is removed by number i through Delete. If that succeeds, Delete
                    // also runs PrjRuleProcess again and writes a deletion log entry, so a failed
                    // insert can leave a delete entry in RRule_Log.
                    Delete(rule.PersonId, i, year, userId);
                    return false;
                }
                return false;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Runs PrjRule.Delete and then PrjRule.Insert for the person. The &amp;&amp;
        /// short-circuits, so Insert runs only if Delete returned true. The result is true only
        /// when both succeeded.
        /// </summary>
        public static bool PrjRuleProcess(string personId, string kartNo, string year)
        {
            return PrjRule.Delete(personId, year) && PrjRule.Insert(personId, kartNo, year);
        }

        /// <summary>
        /// Overwrites every non-key column of the row matched by rule.PersonId and rule.RuleNo. It
        /// then rebuilds PrjRule with the new KartNo and logs the change (ActionType 2), using
        /// oldRRule to fetch the prior values.
        /// </summary>
        public static bool Update(Entities.Entities.RRule rule, string year,Entities.Entities.RRule oldRRule, string userId)
        {
            try
            {
                string winkartDbYearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                var __sqlQuery = new StringBuilder();
                __sqlQuery.Append("UPDATE " + winkartDbYearName + "..RRule SET ");
                __sqlQuery.Append("BEGINDATE = @beginDate, ENDDATE = @endDate, KARTNO = @kartNo, ");
                __sqlQuery.Append("REGDATE = @regDate, SECTION = @section, WORKGROUP = @workGroup, ");
                __sqlQuery.Append("KartNo2 = @kartNo2, isShiftKar = @shitkar, PatternCode = @patternCode ");
                __sqlQuery.Append("Where Ltrim(Rtrim(PERNO)) = @perno AND RULENO=@ruleNo");
                // kartNo is sent as Char with null turned into an empty string. WorkGroup and
                // PatternId use typed Decimal parameters so null becomes DBNull.Value.
                var param = new List<SqlParameter>
                             {
                                    new SqlParameter()
                                       {
                                           ParameterName = "perno", Value= rule.PersonId
                                       },
                                       new SqlParameter()
                                       {
                                           ParameterName = "ruleNo", Value= rule.RuleNo
                                       },
                                       new SqlParameter()
                                       {
                                           ParameterName = "beginDate", Value= rule.BeginDate
                                       },
                                       new SqlParameter()
                                       {
                                           ParameterName = "endDate", Value= rule.EndDate
                                       },
                                       new SqlParameter()
                                       {
                                           ParameterName = "kartNo", SqlDbType = SqlDbType.Char, Value= (rule.KartNo??string.Empty)
                                       },
                                       new SqlParameter()
                                       {
                                           ParameterName = "regDate", Value= rule.RegDate
                                       },
                                       new SqlParameter()
                                       {
                                           ParameterName = "section", Value= rule.Section
                                       },
                                       new SqlParameter()
                                       {
                                           ParameterName = "workGroup", SqlDbType= SqlDbType.Decimal, Value= rule.WorkGroup == null ? DBNull.Value : (object)rule.WorkGroup
                                       },
                                        new SqlParameter()
                                       {
                                           ParameterName = "kartNo2", Value= rule.SpesificKartNo
                                       },
                                        new SqlParameter()
                                       {
                                           ParameterName = "shitkar", Value= rule.IsShiftKar
                                       },
                                        new SqlParameter()
                                       {
                                           ParameterName = "patternCode", SqlDbType= SqlDbType.Decimal, Value= rule.PatternId == null ? DBNull.Value : (object)rule.PatternId
                                       }
                             };

                // Read before the UPDATE so the log gets the prior values. It is keyed by
                // oldRRule, not rule. A null DataSet throws here and the method returns false
                // before anything is written.
                DataTable dt = GetAllByPersonIdRuleNo(oldRRule.PersonId, oldRRule.RuleNo, year).Tables[0];

                // A failed UPDATE returns false with no PrjRule or log work.
                if (!BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(__sqlQuery.ToString(), param.ToArray()))
                    return false;

                // When this returns false, Update returns false, but the UPDATE has already run
                // and is not reversed in this method.
                if (PrjRuleProcess(rule.PersonId, rule.KartNo, year))
                {

                    // Builds the log's old side from the snapshot; empty WORKGROUP or PatternCode
                    // becomes 0, as in Delete.
                    var rRule = new Entities.Entities.RRule()
                    {
                        PersonId = oldRRule.PersonId,
                        RuleNo = oldRRule.RuleNo,
                        BeginDate = dt.Rows[0]["BEGINDATE"].ToString(),
                        EndDate = dt.Rows[0]["ENDDATE"].ToString(),
                        KartNo = dt.Rows[0]["KARTNO"].ToString(),
                        RegDate = dt.Rows[0]["REGDATE"].ToString(),
                        Section = dt.Rows[0]["SECTION"].ToString(),
                        WorkGroup = (string.IsNullOrEmpty(dt.Rows[0]["WORKGROUP"].ToString()))
                                       ? 0
                                       : Convert.ToDecimal(dt.Rows[0]["WORKGROUP"].ToString()),
                        SpesificKartNo = dt.Rows[0]["KartNo2"].ToString(),
                        IsShiftKar = dt.Rows[0]["isShiftKar"].ToString(),
                        PatternId = (string.IsNullOrEmpty(dt.Rows[0]["PatternCode"].ToString()))
                                        ? 0
                                        : Convert.ToDecimal(dt.Rows[0]["PatternCode"].ToString())
                    };
                    var logDbParameters = new LogDbParameters()
                        {
                            UserCode = userId,
                            ActionDate = Utility.TodayDate()[3].ToString(),
                            ActionTime = DateTime.Now.ToString("T"),
                            ActionType = 2,
                            RecYear = year
                        };
                    // The incoming rule is logged as the new values and the snapshot as the old
                    // ones.
                    DbLog(rule, rRule, logDbParameters);

                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// True when some other person already has this KARTNO in the year's RRule table; the
        /// person's own rows are excluded by the != on trimmed PERNO. Any exception, including a
        /// null personId inside the try, returns false.
        /// </summary>
        public static bool ExistKartNo(string kartNo, string personId, string year)
        {
            try
            {
                string winkartDbYearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                var sqlQuery = new StringBuilder();
                sqlQuery.Append("SELECT COUNT(*) FROM " + winkartDbYearName + "..RRule ");
                sqlQuery.Append("Where Ltrim(Rtrim(PERNO)) != @perno AND KARTNO= @kartNo");
                var param = new List<SqlParameter>
                             {
                                    new SqlParameter()
                                       {
                                           ParameterName = "perno", Value= personId.Trim()
                                       },
                                       new SqlParameter()
                                       {
                                           ParameterName = "kartNo", Value= kartNo
                                       }
                             };

                // The scalar is converted through its string form; a null scalar throws on
                // ToString, which is caught and gives false.
                return Convert.ToInt32(BrirariaDbConnection.BrirariaExecuteScalarObjectWithParams(sqlQuery.ToString(), param.ToArray()).ToString()) != 0;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same check as ExistKartNo, applied to the KartNo2 column.
        /// </summary>
        public static bool ExistKartNo2(string kartNo2, string personId, string year)
        {
            try
            {
                string winkartDbYearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                var sqlQuery = new StringBuilder();
                sqlQuery.Append("SELECT COUNT(*) FROM " + winkartDbYearName + "..RRule ");
                sqlQuery.Append("Where Ltrim(Rtrim(PERNO)) != @perno AND KartNo2= @kartNo2");
                var param = new List<SqlParameter>
                             {
                                    new SqlParameter()
                                       {
                                           ParameterName = "perno", Value= personId.Trim()
                                       },
                                       new SqlParameter()
                                       {
                                           ParameterName = "kartNo2", Value= kartNo2
                                       }
                             };

                return Convert.ToInt32(BrirariaDbConnection.BrirariaExecuteScalarObjectWithParams(sqlQuery.ToString(), param.ToArray()).ToString()) != 0;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads from the year's PrjRule table, not RRule, and returns the rows for the person
        /// whose BEGINDATE to ENDDATE range contains the given beginDate, with both ends inclusive.
        /// </summary>
        public static DataSet GetCurrentRule(string beginDate, string perno, string year)
        {
            try
            {
                string winkartDbYearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                var sqlQuery = new StringBuilder();
                sqlQuery.Append("SELECT * FROM " + winkartDbYearName + "..PrjRule ");
                // The same beginDate value is tested against both bounds, and it is escaped before
                // it is placed between quotes.
                sqlQuery.Append("WHERE BEGINDATE <= '" + EscapeSql(beginDate) + "' "
                    + "AND ENDDATE >= '" + EscapeSql(beginDate) + "' "
                    + "AND ");
                // perno.Trim() runs inside the try, but only SqlException is caught, so a null
                // perno throws NullReferenceException to the caller.
                sqlQuery.Append("Ltrim(Rtrim(PERNO)) = '" + EscapeSql(perno.Trim()) + "'");

                return BrirariaDbConnection.BrirariaExecuteReader(sqlQuery.ToString());
            }
            catch (SqlException)
            {
                return null;
            }

        }

        /// <summary>
        /// Writes one audit row to BRIRARIALog..RRule_Log, a fixed database that does not change
        /// with the year. rule fills the _N columns, oldRule fills the unsuffixed ones, and
        /// logDbParameters supplies the user, date, time, action type and year.
        /// </summary>
        private static void DbLog(Entities.Entities.RRule rule, Entities.Entities.RRule oldRule, LogDbParameters logDbParameters)
        {
            try
            {
                var insCmd = new StringBuilder();
                insCmd.Append("INSERT INTO BRIRARIALog..RRule_Log ");
                insCmd.Append("( [PERNO_N], [RULENO_N], [BEGINDATE_N], [ENDDATE_N], [KARTNO_N], [REGDATE_N], [SECTION_N], [WORKGROUP_N], [KartNo2_N], [isShiftKar_N], [PatternCode_N], [PERNO], [RULENO], [BEGINDATE], [ENDDATE], [KARTNO], [REGDATE], [SECTION],[WORKGROUP], [KartNo2], [isShiftKar], [PatternCode], [UserCode] ,[ActionDate] ,[ActionTime] ,[ActionType] ,[RecYear]) ");
                insCmd.Append("VALUES (@perno_N, @ruleNo_N, @beginDate_N, @endDate_N, @kartNo_N, @regDate_N, @section_N, @workGroup_N, @kartNo2_N, @isShiftKar_N, @patternCode_N, @perno, @ruleNo, @beginDate, @endDate, @kartNo, @regDate, @section, @workGroup, @kartNo2, @isShiftKar, @patternCode, @usercode ,@actiondate ,@actiontime ,@actiontype ,@recyear)");

                // An insertion has no prior row, so the old side is filled with empty strings,
                // RuleNo 0, and nulls for WorkGroup and PatternId, which are sent as DBNull.
                if (oldRule == null)
                {
                    oldRule = new Entities.Entities.RRule()
                                  {
                                      PatternId = null,
                                      PersonId = string.Empty,
                                      BeginDate = string.Empty,
                                      RuleNo = 0,
                                      EndDate = string.Empty,
                                      KartNo = string.Empty,
                                      RegDate = string.Empty,
                                      Section = string.Empty,
                                      WorkGroup = null,
                                      SpesificKartNo = string.Empty,
                                      IsShiftKar = string.Empty
                                  };
                }

                // Each parameter sets an explicit SqlDbType, and the Char ones set a fixed Size,
                // e.g. 10 for PERNO and KARTNO, 5 for the dates, 3 for UserCode and 4 for RecYear.
                // Parameters are bound by name, so the list order does not have to follow the
                // column list.
                var param = new List<SqlParameter>
                             {
                                    new SqlParameter()
                                       {
                                           ParameterName = "perno_N", Value= rule.PersonId, SqlDbType = SqlDbType.Char, Size = 10
                                       },
                                    new SqlParameter()
                                       {
                                           ParameterName = "ruleNo_N", Value= rule.RuleNo == null ? DBNull.Value : (object)rule.RuleNo, SqlDbType = SqlDbType.Decimal
                                       },
                                       new SqlParameter()
                                       {
                                           ParameterName = "kartNo_N", Value= rule.KartNo, SqlDbType = SqlDbType.Char,Size = 10
                                       },
                                       new SqlParameter()
                                       {
                                           ParameterName = "endDate_N", Value= rule.EndDate, SqlDbType = SqlDbType.Char, Size = 5
                                       },
                                       new SqlParameter()
                                       {
                                           ParameterName = "beginDate_N", Value= rule.BeginDate, SqlDbType = SqlDbType.Char, Size = 5
                                       },
                                       new SqlParameter()
                                       {
                                           ParameterName = "regDate_N", Value= rule.RegDate, SqlDbType = SqlDbType.Char, Size = 5
                                       },
                                       new SqlParameter()
                                       {
                                           ParameterName = "section_N", Value= rule.Section, SqlDbType = SqlDbType.Char, Size = 30
                                       },
                                       new SqlParameter()
                                       {
                                           ParameterName = "workGroup_N", Value= rule.WorkGroup == null ? DBNull.Value : (object)rule.WorkGroup, SqlDbType = SqlDbType.Decimal
                                       },
                                        new SqlParameter()
                                       {
                                           ParameterName = "kartNo2_N", Value= rule.SpesificKartNo, SqlDbType = SqlDbType.Char, Size = 10
                                       },
                                       new SqlParameter()
                                       {

                                           ParameterName = "patternCode_N", Value=rule.PatternId == null ? DBNull.Value : (object)rule.PatternId, SqlDbType = SqlDbType.Decimal
                                       },
                                         new SqlParameter()
                                       {
                                           ParameterName = "isShiftKar_N", Value= rule.IsShiftKar, SqlDbType = SqlDbType.Char, Size = 1
                                       },
                                    //old values:
                                        new SqlParameter()
                                       {
                                           ParameterName = "perno", Value= oldRule.PersonId, SqlDbType = SqlDbType.Char, Size = 10
                                       },
                                    new SqlParameter()
                                       {
                                           ParameterName = "ruleNo", Value= oldRule.RuleNo == null ? DBNull.Value : (object)oldRule.RuleNo, SqlDbType = SqlDbType.Decimal
                                       },
                                       new SqlParameter()
                                       {
                                           ParameterName = "beginDate", Value= oldRule.BeginDate, SqlDbType = SqlDbType.Char, Size = 5
                                       },
                                       new SqlParameter()
                                       {
                                           ParameterName = "endDate", Value= oldRule.EndDate, SqlDbType = SqlDbType.Char, Size = 5
                                       },
                                       new SqlParameter()
                                       {
                                           ParameterName = "kartNo", Value= oldRule.KartNo, SqlDbType = SqlDbType.Char,Size = 10
                                       },
                                       new SqlParameter()
                                       {
                                           ParameterName = "regDate", Value= oldRule.RegDate, SqlDbType = SqlDbType.Char, Size = 5
                                       },
                                       new SqlParameter()
                                       {
                                           ParameterName = "section", Value= oldRule.Section, SqlDbType = SqlDbType.Char, Size = 30
                                       },
                                       new SqlParameter()
                                       {
                                           ParameterName = "workGroup", Value= oldRule.WorkGroup == null ? DBNull.Value : (object)oldRule.WorkGroup, SqlDbType = SqlDbType.Decimal
                                       },
                                        new SqlParameter()
                                       {
                                           ParameterName = "kartNo2", Value= oldRule.SpesificKartNo, SqlDbType = SqlDbType.Char, Size = 10
                                       },
                                       new SqlParameter()
                                       {

                                           ParameterName = "patternCode", Value=oldRule.PatternId == null ? DBNull.Value : (object)oldRule.PatternId, SqlDbType = SqlDbType.Decimal
                                       },
                                         new SqlParameter()
                                       {
                                           ParameterName = "isShiftKar", Value= oldRule.IsShiftKar, SqlDbType = SqlDbType.Char, Size = 1
                                       },
                                        new SqlParameter()
                                       {
                                           ParameterName = "usercode", Value= logDbParameters.UserCode , SqlDbType = SqlDbType.Char, Size = 3
                                       },
                                        new SqlParameter()
                                       {
                                           ParameterName = "actiondate", Value= logDbParameters.ActionDate , SqlDbType = SqlDbType.Char, Size = 8
                                       },
                                        new SqlParameter()
                                       {
                                           ParameterName = "actiontime", Value= logDbParameters.ActionTime , SqlDbType = SqlDbType.Char, Size = 8
                                       },
                                        new SqlParameter()
                                       {
                                           ParameterName = "actiontype", Value= logDbParameters.ActionType , SqlDbType = SqlDbType.Decimal
                                       },
                                        new SqlParameter()
                                       {
                                           ParameterName = "recyear", Value= logDbParameters.RecYear , SqlDbType = SqlDbType.Char, Size = 4
                                       }
                             };

                // The bool result is ignored and the catch below is empty, so a failed log write
                // never changes what Insert, Update or Delete return.
                BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(insCmd.ToString(), param.ToArray());
            }
            catch
            {

            }
        }
    }
}
