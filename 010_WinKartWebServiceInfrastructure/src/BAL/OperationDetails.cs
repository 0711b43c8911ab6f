/*
 * Turns attendance rows from the DAL layer into per-day models, then into display rows, and builds
 * a period summary of totals. GetOperationDetails decodes the status strings cl1st, cl2st and
 * cl3st character by character into flag enums and minute counts. GetPersianOperationDetails takes
 * that list and maps the flags to Persian labels and the minutes to time text through
 * Utility.ConvertMinuteToTime. GetCollectedOperationDetails runs one DAL sum query per category
 * and adds the resulting time strings into group totals, while GetCustomOperationDetails builds a
 * separate per-day list with night, holiday and Friday work plus remaining vacation. The three
 * result lists are instance fields that are appended to and never cleared.
 */
using System;
using System.Collections.Generic;
using System.Data;
using WinKartWebService.Infrastructure.Common;
using WinKartWebService.Infrastructure.DAL;
using static WinKartWebService.Infrastructure.Entities.Entities;
using WinKartWebService.Infrastructure.Enums;

namespace WinKartWebService.Infrastructure.BAL
{
    /// <summary>
    /// Because the lists are appended to and never reset, a second call to the same method on one
    /// instance returns the earlier rows followed by the new ones.
    /// </summary>
    public class OperationDetails
    {
        /// <summary>
        /// Filled by GetOperationDetails and returned as is, so the caller holds the same list
        /// object that later calls keep adding to.
        /// </summary>
        private List<Entities.Entities.OperationDetails> _operationList = new List<Entities.Entities.OperationDetails>();
        /// <summary>
        /// Filled by GetPersianOperationDetails, one entry per masterData item, in input order.
        /// </summary>
        private List<PersianOperationDetails> _persianOperationList = new List<PersianOperationDetails>();
        /// <summary>
        /// Filled by GetCustomOperationDetails, one entry per DAL row.
        /// </summary>
        private List<CustomOperationDetail> _customOperationList = new List<CustomOperationDetail>();

        /// <summary>
        /// Returns one OperationDetails per row of the first DAL table, or null when there are no
        /// rows or when any step throws, since the whole body sits in a catch-all. Durations are
        /// copied as integers from the row's Dur columns, and the flag enums are combined with
        /// bitwise OR, so one day can carry several flags at once.
        /// </summary>
        public List<Entities.Entities.OperationDetails> GetOperationDetails(string employeeId, string fromDate, string toDate, string year)
        {
            try
            {
                // A null employeeId goes to the DAL unchanged; any other value is normalized
                // first, here with Utility.GetPerNoType() as the second argument where the other
                // methods pass false.
                if (employeeId != null)
                {
                    employeeId = Utility.CreateValidPerson(employeeId, Utility.GetPerNoType());
                }

                // Drops the first five characters before validation, so "1402/05/10" becomes
                // "05/10", with the year passed separately in year. A null or shorter string
                // throws, which the catch turns into a null result.
                var refinedFromDate = Utility.ReturnMdValidDate(fromDate.Substring(5));
                var refinedToDate = Utility.ReturnMdValidDate(toDate.Substring(5));
                var result = Infrastructure.DAL.OperationDetails.GetOperationDetails(employeeId, refinedFromDate, refinedToDate, year);
                // A null DataSet, a DataSet with no tables or an empty first table all give null
                // rather than an empty list.
                if (result != null && result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow item in result.Tables[0].Rows)
                    {
                        // Holiday falls back to 0 when the column is blank; a non-numeric value
                        // throws and the call returns null.
                        var model = new Entities.Entities.OperationDetails
                        {
                            PerNo = item["perno"].ToString(),
                            Date = item["ddate"].ToString(),
                            EntryTime = item["ioBT"].ToString(),
                            ExitTime = item["ioET"].ToString(),
                            Holiday = !string.IsNullOrWhiteSpace(item["HOLIDAY"].ToString()) ? Convert.ToInt32(item["HOLIDAY"].ToString()) : 0,
                        };
                        // Determine Main Work Attendance
                        if (!string.IsNullOrWhiteSpace(item["ioBT"].ToString()) && !string.IsNullOrWhiteSpace(item["ioET"].ToString()))
                        {
                            // With both entry and exit times present, cl4Dur is used when it is
                            // zero or positive and WWORK only when cl4Dur is negative; for example
                            // cl4Dur -1 and WWORK 480 give 480.
                            model.WorkAttendance = Convert.ToInt32(item["cl4Dur"].ToString()) >= 0 ? Convert.ToInt32(item["cl4Dur"].ToString()) : Convert.ToInt32(item["WWORK"].ToString());
                        }
                        else if (Convert.ToInt32(item["cl4Dur"].ToString()) > 0 || Convert.ToInt32(item["WWORK"].ToString()) > 0)
                        {
                            // Without a full entry/exit pair the same choice is made only if
                            // cl4Dur or WWORK is positive; otherwise WorkAttendance keeps its
                            // default.
                            model.WorkAttendance = Convert.ToInt32(item["cl4Dur"].ToString()) >= 0 ? Convert.ToInt32(item["cl4Dur"].ToString()) : Convert.ToInt32(item["WWORK"].ToString());
                        }

                        // cl1st is read as a string of positional digits up to index 10; Substring
                        // throws when an index it reaches lies past the end, which ends the call
                        // with null.
                        if (!string.IsNullOrWhiteSpace(item["cl1st"].ToString()) && item["cl1st"].ToString() != "0")
                        {
                            var cl1st = item["cl1st"].ToString();
                            // Each test sets its flag when Utility.LessThan does not report the
                            // character as below "1"; index 7 maps to Delay.
                            if (!Utility.LessThan(cl1st.Substring(7, 1), "1"))
                            {
                                model.PermmitedUnderWork = model.PermmitedUnderWork | Enums.Enums.Operation.Delay;
                            }

                            // Index 5 or index 9 sets Vacation; with ||, index 9 is read only when
                            // index 5 does not already set it.
                            if (!Utility.LessThan(cl1st.Substring(5, 1), "1") ||
                                !Utility.LessThan(cl1st.Substring(9, 1), "1"))
                            {
                                model.PermmitedUnderWork = model.PermmitedUnderWork | Enums.Enums.Operation.Vacation;
                            }

                            // Index 6 or index 10 sets Mission in the same way.
                            if (!Utility.LessThan(cl1st.Substring(6, 1), "1") ||
                                !Utility.LessThan(cl1st.Substring(10, 1), "1"))
                            {
                                model.PermmitedUnderWork = model.PermmitedUnderWork | Enums.Enums.Operation.Mission;
                            }

                            // Index 8 sets Rush; because every flag is ORed in, Delay and Rush can
                            // both be set on one day.
                            if (!Utility.LessThan(cl1st.Substring(8, 1), "1"))
                            {
                                model.PermmitedUnderWork = model.PermmitedUnderWork | Enums.Enums.Operation.Rush;
                            }

                            // The duration is read only when cl1st is non-blank and not "0";
                            // otherwise it keeps its default even if cl1Dur holds minutes.
                            model.PermmitedUnderWorkDuration = Convert.ToInt32(item["cl1Dur"].ToString());
                        }

                        // VacationMissionType takes cl1Mor when it is not "0", otherwise cl1Mam;
                        // both blank or both "0" give 0. For example cl1Mor "0" and cl1Mam "3"
                        // give 3.
                        if (string.IsNullOrWhiteSpace(item["cl1Mor"].ToString()) && string.IsNullOrWhiteSpace(item["cl1Mam"].ToString()))
                        {
                            model.VacationMissionType = 0;
                        }
                        else if (item["cl1Mor"].ToString() == "0" && item["cl1Mam"].ToString() == "0")
                        {
                            model.VacationMissionType = 0;
                        }
                        else if (item["cl1Mor"].ToString() != "0")
                        {
                            model.VacationMissionType = Convert.ToInt32(item["cl1Mor"].ToString());
                        }
                        else if (item["cl1Mam"].ToString() != "0")
                        {
                            model.VacationMissionType = Convert.ToInt32(item["cl1Mam"].ToString());
                        }

                        // cl2st is decoded the same way from indexes 6, 10 and 11; index 11 is
                        // always tested first, so a value shorter than 12 characters throws.
                        if (!string.IsNullOrWhiteSpace(item["cl2st"].ToString()) && item["cl2st"].ToString() != "0")
                        {
                            var cl2st = item["cl2st"].ToString();
                            // Index 11 marks extra work; which flag it gets depends on Holiday, so
                            // the Holiday assignment in the initializer has to come before this
                            // check.
                            if (!Utility.LessThan(cl2st.Substring(11, 1), "1"))
                            {
                                // Only a zero Holiday value counts as normal extra work; any
                                // other value is treated as in-holiday.
                                if (model.Holiday == 0)
                                {
                                    model.ExtraWork = model.ExtraWork | Enums.Enums.ExtraWorking.Normal;
                                }
                                else
                                {
                                    model.ExtraWork = model.ExtraWork | Enums.Enums.ExtraWorking.InHoliday;
                                }
                            }

                            // Index 10 or index 6 adds InMission, which can sit alongside Normal
                            // or InHoliday.
                            if (!Utility.LessThan(cl2st.Substring(10, 1), "1") ||
                                !Utility.LessThan(cl2st.Substring(6, 1), "1"))
                            {
                                model.ExtraWork = model.ExtraWork | Enums.Enums.ExtraWorking.InMission;
                            }

                            // A positive EW_SPECIAL adds Special, and the same column is also
                            // added into the duration below.
                            if (Convert.ToInt32(item["EW_SPECIAL"].ToString()) > 0)
                            {
                                model.ExtraWork = model.ExtraWork | Enums.Enums.ExtraWorking.Special;
                            }
                            // Total extra minutes are cl2Dur plus EW_SPECIAL, e.g. 90 and 30 give
                            // 120 with Special set; EW_SPECIAL 0 leaves just cl2Dur.
                            model.ExtraWorkDuration = Convert.ToInt32(item["cl2Dur"].ToString()) + Convert.ToInt32(item["EW_SPECIAL"].ToString());
                        }

                        // cl3st indexes 1 to 4 each map to one unpermitted flag; all four are
                        // always read, so the value needs at least five characters.
                        if (!string.IsNullOrWhiteSpace(item["cl3st"].ToString()) && item["cl3st"].ToString() != "0")
                        {
                            var cl3st = item["cl3st"].ToString();
                            if (!Utility.LessThan(cl3st.Substring(1, 1), "1"))
                            {
                                model.NonPermmitedUnderWork = model.NonPermmitedUnderWork | Enums.Enums.Operation.Delay;
                            }

                            if (!Utility.LessThan(cl3st.Substring(2, 1), "1"))
                            {
                                model.NonPermmitedUnderWork = model.NonPermmitedUnderWork | Enums.Enums.Operation.Rush;
                            }

                            if (!Utility.LessThan(cl3st.Substring(3, 1), "1"))
                            {
                                model.NonPermmitedUnderWork = model.NonPermmitedUnderWork | Enums.Enums.Operation.Exit;
                            }

                            if (!Utility.LessThan(cl3st.Substring(4, 1), "1"))
                            {
                                model.NonPermmitedUnderWork = model.NonPermmitedUnderWork | Enums.Enums.Operation.Absent;
                            }

                            // Only cl3Dur is kept, one duration for the whole category rather than
                            // one per flag.
                            model.NonPermmitedUnderWorkDuration = Convert.ToInt32(item["cl3Dur"].ToString());
                        }

                        // Rows are appended in DAL order to the instance list.
                        _operationList.Add(model);
                    }
                    return _operationList;
                }
                return null;
            }
            catch (Exception)
            {
                // Any exception, from a short substring to a non-numeric column, becomes a null
                // return with no details kept.
                return null;
            }
        }

        /// <summary>
        /// Converts each OperationDetails from GetOperationDetails into display strings, in the
        /// same order. masterData must not be null, since foreach over it would throw and nothing
        /// here catches exceptions; Vacation and Mission labels come from DAL lookups keyed by
        /// VacationMissionType.
        /// </summary>
        public List<PersianOperationDetails> GetPersianOperationDetails(List<Entities.Entities.OperationDetails> masterData, string perNo, string fromDate, string toDate, string year)
        {
            perNo = Utility.CreateValidPerson(perNo, false);
            foreach (var item in masterData)
            {
                // DayName comes from joining year and the row's Date with "/" and passing the
                // result through ConvertShamsiToMiladi and GetDayOfWeek. Zero minutes show as "0"
                // instead of going through ConvertMinuteToTime.
                var model = new PersianOperationDetails
                {
                    DayName = Utility.GetDayOfWeek(Utility.ConvertShamsiToMiladi(year + "/" + item.Date)),
                    PerNo = item.PerNo,
                    Date = item.Date,
                    EntryTime = item.EntryTime,
                    ExitTime = item.ExitTime,
                    WorkAttendance = Convert.ToInt32(item.WorkAttendance) != 0 ? Utility.ConvertMinuteToTime(item.WorkAttendance) : 0.ToString(),
                };

                var permmitedUnderWork = item.PermmitedUnderWork;
                string ru = string.Empty;
                if (Equals(permmitedUnderWork, Enums.Enums.Operation.None))
                {
                    ru = string.Empty;
                }

                // These exact-match checks fire only when permmitedUnderWork holds a single flag
                // and the duration is non-zero; a lone Vacation takes the first cell of the
                // GetMortype lookup.
                if (Equals(permmitedUnderWork, Enums.Enums.Operation.Vacation) && item.PermmitedUnderWorkDuration != 0)
                {
                    var result = Infrastructure.DAL.CollectedOperationDetails.GetMortype(item.VacationMissionType);
                    if (result != null && result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0)
                    {
                        ru = result.Tables[0].Rows[0][0].ToString();
                    }
                }

                // A lone Mission takes its label from the first cell of GetMamtype in the same
                // way.
                if (Equals(permmitedUnderWork, Enums.Enums.Operation.Mission) && item.PermmitedUnderWorkDuration != 0)
                {
                    var result = Infrastructure.DAL.CollectedOperationDetails.GetMamtype(item.VacationMissionType);
                    if (result != null && result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0)
                    {
                        ru = result.Tables[0].Rows[0][0].ToString();
                    }
                }

                if (Equals(permmitedUnderWork, Enums.Enums.Operation.Delay) && item.PermmitedUnderWorkDuration != 0)
                {
                    ru = "تاخیر مجاز";
                }

                if (Equals(permmitedUnderWork, Enums.Enums.Operation.Rush) && item.PermmitedUnderWorkDuration != 0)
                {
                    ru = "تعجیل مجاز";
                }

                // Reached for combined flags, for a zero duration, or when a lookup came back
                // empty. The enum's ToString text is rewritten name by name, and if s1 or s2
                // stayed null, String.Replace with a null new value removes that name.
                if (string.IsNullOrWhiteSpace(ru))
                {
                    string s1 = null;
                    string s2 = null;
                    // Testing the name text with Contains also finds the flag inside a combined
                    // value.
                    if (permmitedUnderWork.ToString().Contains("Vacation"))
                    {
                        var result = Infrastructure.DAL.CollectedOperationDetails.GetMortype(item.VacationMissionType);
                        if (result != null && result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0)
                        {
                            s1 = result.Tables[0].Rows[0][0].ToString();
                        }
                    }

                    if (permmitedUnderWork.ToString().Contains("Mission"))
                    {
                        var result = Infrastructure.DAL.CollectedOperationDetails.GetMamtype(item.VacationMissionType);
                        if (result != null && result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0)
                        {
                            s2 = result.Tables[0].Rows[0][0].ToString();
                        }
                    }

                    ru = permmitedUnderWork.ToString()
                        .Replace("Vacation", s1)
                        .Replace("Mission", s2)
                        .Replace("Delay", "تاخیر مجاز")
                        .Replace("Rush", "تعجیل مجاز");
                }

                // With no flag set, ToString gives "None", which passes through the replacements
                // untouched; this check blanks it.
                if (ru.Contains("Non"))
                {
                    ru = string.Empty;
                }

                model.PermmitedUnderWork = ru;
                model.PermmitedUnderWorkDuration = item.PermmitedUnderWorkDuration != 0 ? Utility.ConvertMinuteToTime(item.PermmitedUnderWorkDuration) : 0.ToString();
                // Labels longer than 10 characters are cut to their first 7 (Remove(7) keeps
                // indexes 0 to 6), and shorter labels give an empty type; a 12-character label,
                // for example, yields its first 7 characters.
                model.VacationMissionType = ru.Length > 10 ? ru.Remove(7) : string.Empty;

                var extraWorking = item.ExtraWork;
                // Only exact single values are mapped; a combination such as Normal with InMission
                // matches none of these checks and leaves ExtraWork unassigned here.
                if (Equals(extraWorking, Enums.Enums.ExtraWorking.None))
                {
                    model.ExtraWork = string.Empty;
                }

                if (Equals(extraWorking, Enums.Enums.ExtraWorking.Normal))
                {
                    model.ExtraWork = "عادی";
                }

                if (Equals(extraWorking, Enums.Enums.ExtraWorking.InHoliday))
                {
                    model.ExtraWork = "در تعطیل";
                }

                if (Equals(extraWorking, Enums.Enums.ExtraWorking.InMission))
                {
                    model.ExtraWork = "در ماموریت";
                }

                if (Equals(extraWorking, Enums.Enums.ExtraWorking.Special))
                {
                    model.ExtraWork = "ویژه";
                }

                model.ExtraWorkDuration = item.ExtraWorkDuration != 0 ? Utility.ConvertMinuteToTime(item.ExtraWorkDuration) : 0.ToString();

                var notPermmitedUnderWork = item.NonPermmitedUnderWork;
                // As with ExtraWork, a combination of unpermitted flags matches no branch and
                // leaves the text unassigned.
                if (Equals(notPermmitedUnderWork, Enums.Enums.Operation.None))
                {
                    model.NonPermmitedUnderWork = string.Empty;
                }

                if (Equals(notPermmitedUnderWork, Enums.Enums.Operation.Delay))
                {
                    model.NonPermmitedUnderWork = "تاخیر";
                }

                if (Equals(notPermmitedUnderWork, Enums.Enums.Operation.Rush))
                {
                    model.NonPermmitedUnderWork = "تعجیل";
                }

                if (Equals(notPermmitedUnderWork, Enums.Enums.Operation.Exit))
                {
                    model.NonPermmitedUnderWork = "خروج غیرمجاز";
                }

                if (Equals(notPermmitedUnderWork, Enums.Enums.Operation.Absent))
                {
                    model.NonPermmitedUnderWork = "غیبت";
                }

                model.NonPermmitedUnderWorkDuration = item.NonPermmitedUnderWorkDuration != 0 ? Utility.ConvertMinuteToTime(item.NonPermmitedUnderWorkDuration) : 0.ToString();

                // Holiday values other than 0, 1 and 2 leave the text unassigned.
                switch (item.Holiday)
                {
                    case 0: model.Holiday = string.Empty; break;
                    case 1: model.Holiday = "تعطیل رسمی"; break;
                    case 2: model.Holiday = "تعطیل توافقی"; break;
                }

                _persianOperationList.Add(model);
            }
            return _persianOperationList;
        }

        /// <summary>
        /// Builds period totals for one person by calling one DAL sum query per category and
        /// reading the second column of the first row of each result. A missing or empty result
        /// leaves that minute count at 0, and a zero count becomes an empty string rather than a
        /// time. Unlike GetOperationDetails there is no try/catch, so a substring or parse failure
        /// reaches the caller.
        /// </summary>
        public Entities.Entities.CollectedOperationDetails GetCollectedOperationDetails(string perNo, string fromDate, string toDate, string year)
        {
            var mam = 0;
            var dayMam = 0;
            var mor = 0;
            var dayMor = 0;
            var ordMor = 0;
            var ordDayMor = 0;
            var noPayMam = 0;
            var noPayDayMor = 0;
            var ewNormPerm = 0;
            var ewHoliPerm = 0;
            var ewInMission = 0;
            var ewSpecial = 0;
            var ewNormNotPerm = 0;
            var ewHoliNotPerm = 0;
            var nwNotPerm = 0;
            var nwAbsent = 0;
            var earlyLatePerm = 0;

            // The person number is normalized with false as the second argument, and both dates
            // lose their first five characters as in GetOperationDetails.
            perNo = Utility.CreateValidPerson(perNo, false);
            fromDate = fromDate.Substring(5);
            toDate = toDate.Substring(5);

            DataSet ds = Infrastructure.DAL.CollectedOperationDetails.SumMam(perNo, fromDate, toDate, year);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // Column index 1 is read, so each sum query has to return its total in its second
                // column.
                mam = Convert.ToInt32(ds.Tables[0].Rows[0][1].ToString());
            }

            ds = Infrastructure.DAL.CollectedOperationDetails.SumDayMam(perNo, fromDate, toDate, year);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                dayMam = Convert.ToInt32(ds.Tables[0].Rows[0][1].ToString());
            }

            ds = Infrastructure.DAL.CollectedOperationDetails.SumMor(perNo, fromDate, toDate, year);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                mor = Convert.ToInt32(ds.Tables[0].Rows[0][1].ToString());
            }

            ds = Infrastructure.DAL.CollectedOperationDetails.SumDayMor(perNo, fromDate, toDate, year);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                dayMor = Convert.ToInt32(ds.Tables[0].Rows[0][1].ToString());
            }

            ds = Infrastructure.DAL.CollectedOperationDetails.SumOrdMor(perNo, fromDate, toDate, year);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                ordMor = Convert.ToInt32(ds.Tables[0].Rows[0][1].ToString());
            }

            ds = Infrastructure.DAL.CollectedOperationDetails.SumOrdDayMor(perNo, fromDate, toDate, year);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                ordDayMor = Convert.ToInt32(ds.Tables[0].Rows[0][1].ToString());
            }

            ds = Infrastructure.DAL.CollectedOperationDetails.SumNoPayMor(perNo, fromDate, toDate, year);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // The SumNoPayMor total is stored in noPayMam and later shown as
                // NonPaidTimmingVacation.
                noPayMam = Convert.ToInt32(ds.Tables[0].Rows[0][1].ToString());
            }

            ds = Infrastructure.DAL.CollectedOperationDetails.SumNoPayDayMor(perNo, fromDate, toDate, year);
            // Both queries run before either result is checked; the second is subtracted from the
            // first.
            DataSet ds1 = Infrastructure.DAL.CollectedOperationDetails.SumPresInNoPayDMor(perNo, fromDate, toDate, year);

            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                noPayDayMor = Convert.ToInt32(ds.Tables[0].Rows[0][1].ToString());
                // The subtraction happens only when SumNoPayDayMor returned a row, e.g. 600 minus
                // 120 gives 480; with no row the second result is ignored and the count stays 0. A
                // negative difference still passes the != 0 test below.
                if (ds1 != null && ds1.Tables.Count > 0 && ds1.Tables[0].Rows.Count > 0)
                {
                    noPayDayMor = noPayDayMor - Convert.ToInt32(ds1.Tables[0].Rows[0][1].ToString());
                }
            }

            ds = Infrastructure.DAL.CollectedOperationDetails.SumEwNormPerm(perNo, fromDate, toDate, year);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                ewNormPerm = Convert.ToInt32(ds.Tables[0].Rows[0][1].ToString());
            }

            ds = Infrastructure.DAL.CollectedOperationDetails.SumEwHoliPerm(perNo, fromDate, toDate, year);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                ewHoliPerm = Convert.ToInt32(ds.Tables[0].Rows[0][1].ToString());
            }

            ds = Infrastructure.DAL.CollectedOperationDetails.SumEwInMission(perNo, fromDate, toDate, year);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                ewInMission = Convert.ToInt32(ds.Tables[0].Rows[0][1].ToString());
            }

            ds = Infrastructure.DAL.CollectedOperationDetails.SumEwSpecial(perNo, fromDate, toDate, year);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                ewSpecial = Convert.ToInt32(ds.Tables[0].Rows[0][1].ToString());
            }

            ds = Infrastructure.DAL.CollectedOperationDetails.SumEwNormNotPerm(perNo, fromDate, toDate, year);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                ewNormNotPerm = Convert.ToInt32(ds.Tables[0].Rows[0][1].ToString());
            }

            ds = Infrastructure.DAL.CollectedOperationDetails.SumEwHoliNotPerm(perNo, fromDate, toDate, year);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                ewHoliNotPerm = Convert.ToInt32(ds.Tables[0].Rows[0][1].ToString());
            }

            ds = Infrastructure.DAL.CollectedOperationDetails.SumNwNotPerm(perNo, fromDate, toDate, year);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                nwNotPerm = Convert.ToInt32(ds.Tables[0].Rows[0][1].ToString());
            }

            ds = Infrastructure.DAL.CollectedOperationDetails.SumNwAbsent(perNo, fromDate, toDate, year);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                nwAbsent = Convert.ToInt32(ds.Tables[0].Rows[0][1].ToString());
            }

            ds = Infrastructure.DAL.CollectedOperationDetails.SumEarlyLatePerm(perNo, fromDate, toDate, year);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                earlyLatePerm = Convert.ToInt32(ds.Tables[0].Rows[0][1].ToString());
            }

            // Each minute count goes through ConvertMinuteToTime only when non-zero, so zero
            // categories reach the AddTimes calls below as empty strings.
            var model = new Entities.Entities.CollectedOperationDetails
            {
                TimmingMission = mam != 0 ? Utility.ConvertMinuteToTime(mam) : string.Empty,
                DailyMission = dayMam != 0 ? Utility.ConvertMinuteToTime(dayMam) : string.Empty,
                PaidTimmingVacation = mor != 0 ? Utility.ConvertMinuteToTime(mor) : string.Empty,
                PaidDailyVacation = dayMor != 0 ? Utility.ConvertMinuteToTime(dayMor) : string.Empty,
                PaidMeritTimmingVacation = ordMor != 0 ? Utility.ConvertMinuteToTime(ordMor) : string.Empty,
                PaidMeritDailyVacation = ordDayMor != 0 ? Utility.ConvertMinuteToTime(ordDayMor) : string.Empty,
                NonPaidTimmingVacation = noPayMam != 0 ? Utility.ConvertMinuteToTime(noPayMam) : string.Empty,
                NonPaidDailyVacation = noPayDayMor != 0 ? Utility.ConvertMinuteToTime(noPayDayMor) : string.Empty,
                PermmitedNormalExtrawork = ewNormPerm != 0 ? Utility.ConvertMinuteToTime(ewNormPerm) : string.Empty,
                PermmitedInHolidayExtrawork = ewHoliPerm != 0 ? Utility.ConvertMinuteToTime(ewHoliPerm) : string.Empty,
                PermmitedInMissionExtrawork = ewInMission != 0 ? Utility.ConvertMinuteToTime(ewInMission) : string.Empty,
                PermmitedSpecialExtrawork = ewSpecial != 0 ? Utility.ConvertMinuteToTime(ewSpecial) : string.Empty,
                NotPermmitedNormalExtrawork = ewNormNotPerm != 0 ? Utility.ConvertMinuteToTime(ewNormNotPerm) : string.Empty,
                NotPermmitedInHolidayExtrawork = ewHoliNotPerm != 0 ? Utility.ConvertMinuteToTime(ewHoliNotPerm) : string.Empty,
                TimmingAbsent = nwNotPerm != 0 ? Utility.ConvertMinuteToTime(nwNotPerm) : string.Empty,
                DailyAbsent = nwAbsent != 0 ? Utility.ConvertMinuteToTime(nwAbsent) : string.Empty,
                PermmitedAbsent = earlyLatePerm != 0 ? Utility.ConvertMinuteToTime(earlyLatePerm) : string.Empty,
            };

            string rt = null;
            string ry = null;
            string ru = null;
            string ri = null;
            string ro = null;
            string rp = null;


            // Totals are added from the formatted strings, not the integers: mission sums two
            // parts, paid vacation four, non-paid vacation two, permitted extra work four,
            // unpermitted extra work two and absence three.
            rt = Utility.AddTimes(model.TimmingMission, model.DailyMission);
            model.SummerizedMission = rt;

            ry = Utility.AddTimes(model.PaidTimmingVacation, model.PaidDailyVacation);
            ry = Utility.AddTimes(ry, model.PaidMeritTimmingVacation);
            ry = Utility.AddTimes(ry, model.PaidMeritDailyVacation);
            model.SummerizedPaidVacation = ry;

            ru = Utility.AddTimes(model.NonPaidTimmingVacation, model.NonPaidDailyVacation);
            model.SummerizedNonPaidVacation = ru;

            ri = Utility.AddTimes(model.PermmitedNormalExtrawork, model.PermmitedInHolidayExtrawork);
            ri = Utility.AddTimes(ri, model.PermmitedInMissionExtrawork);
            ri = Utility.AddTimes(ri, model.PermmitedSpecialExtrawork);
            model.SummerizedPermmitedExtrawork = ri;

            ro = Utility.AddTimes(model.NotPermmitedNormalExtrawork, model.NotPermmitedInHolidayExtrawork);
            model.SummerizedNotPermmitedExtrawork = ro;

            rp = Utility.AddTimes(model.TimmingAbsent, model.DailyAbsent);
            rp = Utility.AddTimes(rp, model.PermmitedAbsent);
            model.SummerizedAbsent = rp;

            return model;
        }

        /// <summary>
        /// Builds one CustomOperationDetail per DAL row, with minute columns turned into time text,
        /// or returns null when no rows come back or anything throws. perno goes to the DAL without
        /// CreateValidPerson.
        /// </summary>
        public List<CustomOperationDetail> GetCustomOperationDetails(string fromdate, string untildate, string year, string perno)
        {
            try
            {
                // Dates go to ReturnMdValidDate whole, without the five-character cut used in
                // GetOperationDetails.
                var refinedFromDate = Utility.ReturnMdValidDate(fromdate);
                var refinedToDate = Utility.ReturnMdValidDate(untildate);
                var result = Infrastructure.DAL.OperationDetails.GetCustomOperationDetail(refinedFromDate, refinedToDate, year, perno);
                if (result != null && result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow item in result.Tables[0].Rows)
                    {
                        // Int32.Parse throws on a blank column value, which the catch turns into
                        // null for the whole call. On a day whose GetDayOfWeek text is "جمعه",
                        // fridayWork shows holidayWork minutes when that column is not "0",
                        // otherwise wwork minutes; any other day gets "0:00", so holidayWork "0"
                        // with wwork "420" gives the time for 420 minutes.
                        var model = new CustomOperationDetail
                        {
                            perno = item["perno"].ToString(),
                            date = item["Ddate"].ToString(),
                            nightWork = Utility.ConvertMinuteToTime(Int32.Parse(item["nightwork"].ToString())),
                            holidayWork = Utility.ConvertMinuteToTime(Int32.Parse(item["holidayWork"].ToString())),
                            fridayWork = Utility.GetDayOfWeek(Utility.ConvertShamsiToMiladi
                                (year + "/" + item["Ddate"].ToString())) == "جمعه"
                                ? item["holidayWork"].ToString() != "0"
                                    ? Utility.ConvertMinuteToTime(Int32.Parse(item["holidayWork"].ToString()))
                                    : Utility.ConvertMinuteToTime(Int32.Parse(item["wwork"].ToString()))
                                    : "0:00",
                            treatmentVacation = Utility.ConvertMinuteToTime(Int32.Parse(item["treatmentVacation"].ToString())),
                            noPayVacation = Utility.ConvertMinuteToTime(Int32.Parse(item["LEAVEOFABSNOPAY"].ToString())),
                        };

                        // One remaining-vacation query runs per row, keyed by that row's person
                        // and date.
                        RemainVacation rv = DailyVacation.GetRemainTotalVacation(model.perno, model.date, year);
                        // The month remainder is used when positive; zero or negative falls back
                        // to the period remainder, e.g. month 0 and period 900 give the time for
                        // 900 minutes.
                        model.remainVacation = rv.RemainUpToNowMonth > 0 ? Utility.ConvertMinuteToTime(rv.RemainUpToNowMonth) : Utility.ConvertMinuteToTime(rv.RemainUpToNowPeriod);
                        _customOperationList.Add(model);
                    }
                    return _customOperationList;
                }
                return null;
            }
            catch
            {
                return null;
            }
        }
    }
}
