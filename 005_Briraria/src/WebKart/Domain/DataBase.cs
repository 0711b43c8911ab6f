/*
 * Static data-access helpers for the WinKart SQL Server database, all running SQL text through
 * BrirariaDbConnection and qualifying tables as database..table. The database name comes from the
 * connection settings or, for per-year data such as page logs and requests, from
 * CreatedWinkartDbYearName. The methods fall into four groups: maintenance routines that rebuild
 * the permission lookup tables, pad approvedBy codes and fill in missing passwords; readers of the
 * single-row System and webkartSetting settings; the page workflow log writer and reader; and
 * small security and manager lookups. The only shared state is the cached Dbname and a lazily
 * created log provider.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Web;
using Briraria.Diagnostics;

namespace Briraria.WebKart.Domain
{
    public class DataBase
    {
        /// <summary>
        /// Resolved once, when the type is first used. Later changes to the connection settings are
        /// not seen by the methods that use this field, unlike the methods that call
        /// CreatedConnectionSting() on each run.
        /// </summary>
        private static readonly string Dbname = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;
        private static ILogProvider _logProvider;

        /// <summary>
        /// Runs the given SQL text unchanged as a non-query and returns nothing, so row counts and
        /// results are discarded.
        /// </summary>
        public static void updateDb(string query)
        {
            BrirariaDbConnection.BrirariaExecuteNonQuery(query);
        }

        /// <summary>
        /// Reads the declared length of the PERNO column of the Person table from the syscolumns
        /// catalog view. ChangeDBto10P and ChangeYearDBto10P use this number as the padded width
        /// for approvedBy values.
        /// </summary>
        public static string PernoLenghtInWinkart()
        {
            return BrirariaDbConnection.BrirariaExecuteScalar(
                "Select length From syscolumns  Where Upper(name) = 'PERNO' and OBJECT_NAME(id) = 'Person'");
        }

        /// <summary>
        /// A person counts as a manager when at least one WebSection row carries their perno. For
        /// example, a COUNT of 2 gives true and a COUNT of 0 gives false.
        /// </summary>
        public static bool IsManager(string perno)
        {
            var query = new StringBuilder();
            query.Append("SELECT COUNT(*) \n");
            query.Append("FROM " + Dbname + "..WebSection \n ");
            query.Append("WHERE perno = @perno \n ");

            // The perno is passed as a parameter, not concatenated into the text. It is not
            // null-guarded here, unlike the other parameterised methods.
            var parameters = new SqlParameter[]
                                 {
                                     new SqlParameter
                                         {
                                             ParameterName = "perno",
                                             Value = perno
                                         },
                                 };

                var returnValue = BrirariaDbConnection.BrirariaExecuteScalarObjectWithParams(query.ToString(), parameters);
                return Convert.ToInt32(returnValue) > 0;
        }

        /// <summary>
        /// Deletes the webSectionDetail rows of any section assignment that lies under another
        /// section held by the same person. The method returns false if any exception is thrown and
        /// true otherwise, whatever number of rows was deleted.
        /// </summary>
        public static bool DeletePermissionForManagementWithMultiSectionInHierarchy()
        {
            try
            {
                var query = new StringBuilder();
                query.Append("DELETE FROM " + Dbname + "..webSectionDetail \n ");
                query.Append("WHERE webSectionID in \n ");
                query.Append("(SELECT subs.id \n ");
                query.Append("FROM " + Dbname + "..websection AS s \n ");
                query.Append("INNER JOIN " + Dbname + "..websection AS subs \n ");
                // A sub-section is found by prefix match on the trimmed codes. If one perno holds
                // sections "01" and "0102", then "0102" LIKE "01%" matches, and the details of the
                // "0102" row are deleted. The inequality on the WHERE line keeps a row from
                // matching itself.
                query.Append("ON  RTRIM(subs.sectionCode) LIKE RTRIM(s.sectionCode) + '%' \n ");
                query.Append("AND s.perno = subs.perno \n ");
                query.Append("WHERE   s.sectionCode != subs.sectionCode) \n ");

                // The DELETE is sent through the scalar helper. Only whether it throws affects the
                // returned value.
                BrirariaDbConnection.BrirariaExecuteScalar(query.ToString());
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reports whether any nested section pairs of the kind
        /// DeletePermissionForManagementWithMultiSectionInHierarchy removes still have detail rows.
        /// Callers can use it to decide whether that cleanup is needed. Any exception gives false.
        /// </summary>
        public static bool CountManagementWithMultiSectionInHierarchy()
        {
            try
            {
                var query = new StringBuilder();
                query.Append("SELECT COUNT(*) FROM  \n ");
                query.Append(
                    "(SELECT s.sectionCode AS superSectionCode, subs.sectionCode AS subSectionCode, s.Perno , RTRIM(LTRIM(p.FIRSTNAME)) + ' ' + RTRIM(LTRIM(p.LASTNAME)) PersonName, Sec1.NAME AS superSectionName ,sec2.NAME AS subSectionName, subs.id \n ");
                query.Append("FROM  " + Dbname + "..websection AS s \n ");
                query.Append("INNER JOIN " + Dbname +
                    "..websection AS subs ON  RTRIM(subs.sectionCode) LIKE RTRIM(s.sectionCode) + '%' AND s.perno = subs.perno \n ");
                // Unlike the delete, this count also inner-joins person and both Section rows. A
                // pair whose person or section code has no match there is not counted, even though
                // the delete would still remove its details.
                query.Append("INNER JOIN " + Dbname + "..person AS p ON p.PERNO = s.perno \n ");
                query.Append("INNER JOIN " + Dbname + "..Section Sec1 ON sec1.CODE = s.sectionCode \n ");
                query.Append("INNER JOIN " + Dbname + "..Section Sec2  ON sec2.CODE = subs.sectionCode \n ");
                query.Append("WHERE   s.sectionCode != subs.sectionCode) result \n ");
                // The final join to webSectionDetail means the count is of detail rows, not of
                // section pairs. It is above zero only while such details exist.
                query.Append("INNER JOIN " + Dbname + "..webSectionDetail wsd on result.id = wsd.webSectionID \n ");

                return Convert.ToInt32(BrirariaDbConnection.BrirariaExecuteScalar(query.ToString())) > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Gives every person whose pwdp is empty an encoded password built from their own trimmed
        /// perno, and sets their Theme to 'Orange'. People who already have a pwdp are left
        /// unchanged.
        /// </summary>
        public static void AddPwdpToPerson()
        {
            var query = "select perno , pwdp, Theme from " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname +
                        "..person";
            var dsTarikh = BrirariaDbConnection.BrirariaExecuteReader(query);
            for (int i = 0; i < dsTarikh.Tables[0].Rows.Count; i++)
            {
                // Column 1 is pwdp and column 0 is perno, in the SELECT order. A database NULL
                // comes back as DBNull, whose ToString is empty, so NULL and empty passwords are
                // both treated as missing.
                if (string.IsNullOrEmpty(dsTarikh.Tables[0].Rows[i][1].ToString()))
                {
                    // Each qualifying person gets a separate UPDATE statement, so a failure
                    // partway through leaves the earlier rows already updated.
                    var query2 = "update " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname +
                                 "..person set pwdp=" +
                                 BrirariaUtility.EncodeContent(dsTarikh.Tables[0].Rows[i][0].ToString().Trim()) +
                                 ",Theme ='Orange' where perno='" + dsTarikh.Tables[0].Rows[i][0] + "'";
                    BrirariaDbConnection.BrirariaExecuteNonQuery(query2);
                }
            }
        }

        /// <summary>
        /// Returns true whenever the count query runs without throwing, whatever the count is. In
        /// effect it tests that ReportGeneratorReport can be read, not that it holds reports.
        /// </summary>
        public static bool HasCustomReport()
        {
            try
            {
                var query = new StringBuilder();
                query.Append("SELECT COUNT(*) FROM " + Dbname + "..ReportGeneratorReport ");
                BrirariaDbConnection.BrirariaExecuteScalar(query.ToString());
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Empties brirariaPermission and then inserts the fixed id-to-name list below, one batch
        /// per id. Afterwards the table holds exactly these ids and names.
        /// </summary>
        public static void UpdateBrirariaPermission()
        {
            string query = "delete  " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..brirariaPermission";
            BrirariaDbConnection.BrirariaExecuteNonQuery(query);
            // The keys are the permission ids stored in permissionID and are not contiguous. The
            // Persian strings are stored as permissionName exactly as written.
            var p = new Dictionary<int, string>()
                        {
                            {1,"درخواست مرخصی"},
                            {2,"درخواست ماموریت"},
                            {3,"درخواست برگه ورود و خروج"},
                            {4,"درخواست مجوز اضافه کار"},
                            {6,"مشاهده ورود و خروج"},
                            {7,"مشاهده کارکرد روزانه"},
                            {8,"مشاهده کارکرد ماهانه"},
                            {9,"مشاهده کارکرد دوره ای"},
                            {10,"مشاهده کارتابل"},
                            {15,"حذف درخواست رد شده"},
                            {17,"مشاهده ورود و خروج دوره یا ماهانه"},
                            {18,"گزارش مغایرت"},
                            {19,"مشاهده گزارشات چاپی"},
                            {20,"کارکرد ماهانه"},
                            {21,"ورود از طریق Active Directory"},
                            {22,"گزارش کامل تردد ها در دوره یا ماهانه"},
                            {23,"گزارش کامل تردد ها در بازه"},
                            {24,"منوی تغییر رمز"},
                            {25,"منوی تنظیمات"},
                            {26,"آرشیو اضافه کارهای ویژه"},
                            {27,"ثبت ورود و خروج از طريق موقعيت جغرافيايي"}
                        };
            var builder = new StringBuilder();
            foreach (int i in p.Keys)
            {
                // The if-not-exists guard makes each insert skip an id that is already present, so
                // a repeated id in a batch does not produce a duplicate row.
                builder.Append(" if not exists (select permissionID from " +
                    BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..brirariaPermission where permissionID=" +
                    i.ToString() + ")");
                builder.Append(" begin " +
                    " insert into " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname +
                    "..brirariaPermission (permissionID,permissionName) values (" + i.ToString() + ",'" + p[i] + "') " +
                    " end");
                BrirariaDbConnection.BrirariaExecuteNonQuery(builder.ToString());
            }
        }

        /// <summary>
        /// Same rebuild as UpdateBrirariaPermission, but for the AdminPermission table and its own
        /// list of ids and names.
        /// </summary>
        public static void UpdateAdminPermission()
        {
            var query = "delete  " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..AdminPermission";
            BrirariaDbConnection.BrirariaExecuteNonQuery(query);
            var p = new Dictionary<int, string>()
                        {
                            {1,"عدم مشاهده زیر شاخه ها"},
                            {5,"تائید مرخصی"},
                            {7,"تائید ماموریت"},
                            {9,"تائید برگه ورود و خروج"},
                            {10,"تائید مجوز اضافه کار"},
                            {11,"مشاهده ورود و خروج در تاریخ خاص"},
                            {12,"لیست حاضرین امروز"},
                            {13,"مشاهده کارکرد روزانه"},
                            {14,"مشاهده کارکرد ماهانه"},
                            {15,"مشاهده کارکرد دوره ای"},
                            {16,"مشاهده ورود و خروج  "},
                            {17,"مشاهده لیست عدم حضور"},
                            {18,"فقط لیست مرخصی های تائید شده"},
                            {19,"فقط لیست ماموریت های تائید شده"},
                            {22,"فقط لیست مجوز های اضافه کار تائید شده"},
                            {29,"توانایی تائید درخواست مرخصی خود را دارد"},
                            {30,"توانایی تائید درخواست ماموریت خود را دارد"},
                            {31,"توانایی تائید درخواست ورود و خروج خود را دارد"},
                            {32,"توانایی تائید درخواست مجوز اضافه کار خود را دارد"},
                            {34,"رعایت دقیق سلسله مراتب برای تائید مرخصی"},
                            {36,"رعایت دقیق سلسله مراتب برای تائید ماموریت"},
                            {38,"رعایت دقیق سلسله مراتب برای تائید ورود و خروج"},
                            {40,"رعایت دقیق سلسله مراتب برای تائید اضافه کار"},
                            {42,"گزارش ورود و خروج ناقص پرسنل"},
                            {45,"مشاهده پرسنل قسمت"},
                            {46,"مشاهده پروفایل پرسنل"},
                            {47,"بازسازی رمز عبور پرسنل قسمت"},
                            {48,"تغییر دسترسی پرسنل قسمت"},
                            {49,"مشاهده گزارش مغایرت پرسنل"},
                            {50,"امکان چاپ گزارشات"},
                            {51,"درخواست مجوز اضافه کار گروهی"},
                            {52,"مشاهده ترددهای کامل در تاریخ خاص"},
                            {53,"مشاهده ترددهای کامل پرسنل"},
                            {54,"مشاهده لیست درخواست های مرخصی به تفکیک فرد"},
                            {55,"مشاهده لیست درخواست های ماموریت به تفکیک فرد"},
                            {56,"مشاهده لیست درخواست های ورود و خروج به تفکیک فرد"},
                            {57,"مشاهده لیست درخواست های مجوز اضافه کار به تفکیک فرد"},
                            {58,"فرم اسامی غائبین طبق شرایط تعریف شده، جایگزین فرم اصلی باشد"},
                            {59,"ارسال پیام"},
                            {60,"امکان مشاهده گزارش وضعیت حضور پرسنل"},
                            {61,"امکان مشاهده گزارش سفارشی"},
                            {62,"امکان مشاهده لینک وب کارت+"},
                            {63,"امکان تعیین مجوز اضافه کار ويژه را داشته باشد"},
                            {64,"امکان تاييد مجوز اضافه کار ويژه را داشته باشد"},
                            {65,"توانایی تایید درخواست های اضافه کار ویژه خود راداشته باشد"},
                            {66,"رعایت دقیق سلسله مراتب برای تایید اضافه کارهای ویژه"},
                            {67,"توانایی تعیین اضافه کار ویژه برای خود راداشته باشد"},
                            {68,"عدم مشاهده حضور مدیر بالاتر"},
                        };

            var builder = new StringBuilder();
            foreach (int i in p.Keys)
            {
                // Clearing the builder makes each batch contain only the check and insert for the
                // current id.
                builder.Length = 0;
                builder.Append(" if not exists (select permissionID from " +
                    BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..AdminPermission where permissionID=" +
                    i.ToString() + ")");
                builder.Append(" begin " +
                    " insert into " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname +
                    "..AdminPermission (permissionID,permissionName) values (" + i.ToString() + ",'" + p[i] + "') " +
                    " end");
                BrirariaDbConnection.BrirariaExecuteNonQuery(builder.ToString());
            }
        }

        /// <summary>
        /// Fills in MaxVacation only when it is NULL. If limitOnVacation is 1, it becomes 0.
        /// Otherwise it is set to NULL again, which leaves it unchanged. A non-NULL MaxVacation is
        /// never touched.
        /// </summary>
        public static void UpdateMaxVacation()
        {
            var query = "IF" +
                        "((SELECT MaxVacation " +
                        "FROM " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..webkartSetting) IS  NULL) " +
                        "BEGIN " +
                        "IF((SELECT limitOnVacation " +
                        "FROM " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname +
                        "..webkartSetting) = 1 ) " +
                        "BEGIN UPDATE " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname +
                        "..webkartSetting SET MaxVacation = 0  " +
                        "END " +
                        "ELSE " +
                        " BEGIN UPDATE " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname +
                        "..webkartSetting SET MaxVacation = NUll " +
                        "END " +
                        "END";
            BrirariaDbConnection.BrirariaExecuteNonQuery(query);
        }

        /// <summary>
        /// Returns the MisTransfer and MorTransfer columns of the System table as a DataSet.
        /// WriteSystemTable writes the same pair back.
        /// </summary>
        public static DataSet ReadSystemtable()
        {
            var query = " select MisTransfer,MorTransfer " +
                        "from " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..system ";
            DataSet ds = BrirariaDbConnection.BrirariaExecuteReader(query);
            return ds;
        }

        /// <summary>
        /// The UPDATE has no WHERE clause, so the two values are written to every row of System. A
        /// null argument is stored as a database NULL.
        /// </summary>
        public static void WriteSystemTable(string misTransfer, string morTransfer)
        {
            var query = "Update " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..system " +
                        "set MisTransfer = @misTransfer,MorTransfer = @morTransfer";
            var parameters = new SqlParameter[]
                                 {
                                     new SqlParameter
                                         {
                                             ParameterName = "misTransfer",
                                             Value = (object)misTransfer ?? DBNull.Value
                                         },
                                     new SqlParameter
                                         {
                                             ParameterName = "morTransfer",
                                             Value = (object)morTransfer ?? DBNull.Value
                                         },
                                 };
            BrirariaDbConnection.BrirariaExecuteScalarObjectWithParams(query, parameters);
        }

        /// <summary>
        /// Appends one PageLog entry describing a status change on a request page, in the database
        /// of the given year. It returns false if an entry with the same page, type, person and
        /// status text already exists, or if any step inside the try block throws. It returns true
        /// after inserting.
        /// </summary>
        public static bool LogPages(string pageNo, string perno, string status, string year, int pageType)
        {
            string db = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            string statusLog;
            // Maps the numeric status code to the text added to the end of the log message. Codes
            // 6 to 9 are successive approval levels and 10 is final approval. Any other code gives
            // an empty string.
            switch (status)
            {
                case "6":
                    {
                        statusLog = " تائید درجه پنج شد";
                        break;
                    }
                case "7":
                    {
                        statusLog = " تائید درجه چهار شد";
                        break;
                    }
                case "8":
                    {
                        statusLog = " تائید درجه سه شد";
                        break;
                    }
                case "9":
                    {
                        statusLog = " تائید درجه دو شد";
                        break;
                    }
                case "10":
                    {
                        statusLog = " تائید نهایی شد";
                        break;
                    }
                case "1":
                    {
                        statusLog = " رد شد";
                        break;
                    }
                case "0":
                    {
                        statusLog = " درخواست داده شد";
                        break;
                    }
                case "2":
                    {
                        statusLog = " برگشت زده شد";
                        break;
                    }
                case "3":
                    {
                        statusLog = " ویرایش شد ";
                        break;
                    }
                case "11":
                    {
                        statusLog = " تعلیق شد ";
                        break;
                    }
                default:
                    {
                        statusLog = "";
                        break;
                    }
            }
            string title = string.Empty;
            // Only page types 1 to 4 have a title. Any other type starts the message with an empty
            // title.
            switch (pageType.ToString())
            {
                case "1":
                    {
                        title = "برگه مرخصی";
                        break;
                    }
                case "2":
                    {
                        title = "برگه ماموریت";
                        break;
                    }
                case "3":
                    {
                        title = "برگه ورود و خروج";
                        break;
                    }
                case "4":
                    {
                        title = "برگه مجوز اضافه کار";
                        break;
                    }
            }
            string msg = title;
            msg += " توسط ";
            // A perno of "-1" stands for the WebKart administrator and gets a fixed label. Any
            // other value is looked up through Personels. That lookup runs before the try block,
            // so an exception there reaches the caller instead of giving false.
            if (perno == "-1")
                msg += " مدیر وب کارت ";
            else
                msg += (Personels.BrirariaPersonelDetail(perno, null, null)).PersonName;
            // The message combines the title, the actor, a date string taken from TodayDate() at
            // index 3, the current 24-hour time and the status text, in that order.
            msg = msg + " در تاریخ " + BrirariaUtility.TodayDate()[3];
            msg = msg + " و ساعت " + DateTime.Now.ToString("HH:mm");
            msg += statusLog;
            // A null perno is stored and matched as an empty string, so the check and the insert
            // use the same value.
            string logPerno = perno ?? string.Empty;
            var query2 = new StringBuilder();
            try
            {
                var strCheckExsite = new StringBuilder();
                strCheckExsite.Append(" if\tExists(select * from " + db + "..PageLog ");
                // The comment is matched with LIKE on the status text. When statusLog is empty the
                // pattern becomes '%%', which matches any comment. In that case any earlier entry
                // for the same page, type and person blocks the insert.
                strCheckExsite.Append(" where pageNo = @pageNo AND pageType =" + pageType.ToString() + " AND PerNo = @perno AND comment like '%' + @statusLog + '%' )");
                strCheckExsite.AppendLine(" BEGIN select 'true' End ");
                strCheckExsite.AppendLine(" ELSE ");
                strCheckExsite.AppendLine(" Begin select 'false' END ");

                var checkParameters = new SqlParameter[]
                                          {
                                              new SqlParameter
                                                  {
                                                      ParameterName = "pageNo",
                                                      Value = (object)pageNo ?? DBNull.Value
                                                  },
                                              new SqlParameter
                                                  {
                                                      ParameterName = "perno",
                                                      Value = logPerno
                                                  },
                                              new SqlParameter
                                                  {
                                                      ParameterName = "statusLog",
                                                      Value = statusLog
                                                  },
                                          };
                // The batch selects the literal string 'true' or 'false', which bool.Parse turns
                // into the duplicate flag.
                bool IsExsit = bool.Parse(Convert.ToString(BrirariaDbConnection.BrirariaExecuteScalarObjectWithParams(strCheckExsite.ToString(), checkParameters)));
                if (IsExsit)
                {
                    return false;
                }
                // pageType is an int, so it is concatenated directly. All other values go in as
                // parameters.
                query2.Append("INSERT INTO " + db +
                    "..pageLog    (pageType, pageNo, registerDate, perno, comment) VALUES     (" +
                    pageType.ToString() + ", @pageNo, @registerDate, @perno, @comment)");
                var insertParameters = new SqlParameter[]
                                           {
                                               new SqlParameter
                                                   {
                                                       ParameterName = "pageNo",
                                                       Value = (object)pageNo ?? DBNull.Value
                                                   },
                                               new SqlParameter
                                                   {
                                                       ParameterName = "registerDate",
                                                       Value = BrirariaUtility.TodayDate()[3].ToString()
                                                   },
                                               new SqlParameter
                                                   {
                                                       ParameterName = "perno",
                                                       Value = logPerno
                                                   },
                                               new SqlParameter
                                                   {
                                                       ParameterName = "comment",
                                                       Value = msg
                                                   },
                                           };
                BrirariaDbConnection.BrirariaExecuteScalarObjectWithParams(query2.ToString(), insertParameters);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the PageLog history of one page from the given year's database, newest first by
        /// requestID.
        /// </summary>
        public static DataSet PageWorkFlow(string pageNo, string pageType, string year)
        {
            var query = new StringBuilder();
            // For types 1 to 5, pageNo is normalised through long.Parse, so "000123" becomes "123"
            // and matches the numeric column. A non-numeric pageNo throws FormatException here.
            if (pageType == "1" || pageType == "2" || pageType == "3" || pageType == "4" || pageType == "5")
            {
                pageNo = long.Parse(pageNo).ToString();
            }
            // Types 1–2 and types 3–5 produce the same query text. For any other type the builder
            // stays empty, and an empty string is passed to the reader.
            if (pageType == "1" || pageType == "2")
            {
                query.Append(" SELECT    requestID, comment, pageType, pageNo, registerDate FROM  " +
                    BrirariaDbConnection.CreatedWinkartDbYearName(year) + "..pageLog ");
                query.Append(" WHERE     (pageType = " + pageType + ") AND (pageNo = " + pageNo +
                    ") order by requestID DESC ");
            }
            else if (pageType == "3" || pageType == "4" || pageType == "5")
            {
                query.Append(" SELECT    requestID, comment, pageType, pageNo, registerDate FROM  " +
                    BrirariaDbConnection.CreatedWinkartDbYearName(year) + "..pageLog ");
                query.Append(" WHERE     (pageType = " + pageType + ") AND (pageNo = " + pageNo +
                    ") order by requestID DESC ");
            }
            DataSet ds = BrirariaDbConnection.BrirariaExecuteReader(query.ToString());
            return ds;
        }

        /// <summary>
        /// Builds an empty DataSet with one table, "info", holding 14 columns and no rows. No
        /// DataType is set on the columns, so each one is a string column.
        /// </summary>
        public static DataSet CreateDataSet()
        {
            var ds = new DataSet();
            DataColumn dc;
            ds.Tables.Add("info");
            dc = new DataColumn { ColumnName = "perno" };
            ds.Tables[0].Columns.Add(dc);
            dc = new DataColumn { ColumnName = "personName" };
            ds.Tables[0].Columns.Add(dc);
            dc = new DataColumn { ColumnName = "beginDate" };
            ds.Tables[0].Columns.Add(dc);
            dc = new DataColumn { ColumnName = "endDate" };
            ds.Tables[0].Columns.Add(dc);
            dc = new DataColumn { ColumnName = "timeNow" };
            ds.Tables[0].Columns.Add(dc);
            dc = new DataColumn { ColumnName = "companyName" };
            ds.Tables[0].Columns.Add(dc);
            dc = new DataColumn { ColumnName = "sectionCode" };
            ds.Tables[0].Columns.Add(dc);
            dc = new DataColumn { ColumnName = "dedicatePerson" };
            ds.Tables[0].Columns.Add(dc);
            dc = new DataColumn { ColumnName = "dedicatePersonName" };
            ds.Tables[0].Columns.Add(dc);
            dc = new DataColumn { ColumnName = "beginTime" };
            ds.Tables[0].Columns.Add(dc);
            dc = new DataColumn { ColumnName = "reporter" };
            ds.Tables[0].Columns.Add(dc);
            dc = new DataColumn { ColumnName = "sectionName" };
            ds.Tables[0].Columns.Add(dc);
            dc = new DataColumn { ColumnName = "year" };
            ds.Tables[0].Columns.Add(dc);
            dc = new DataColumn { ColumnName = "period" };
            ds.Tables[0].Columns.Add(dc);

            return ds;
        }

        /// <summary>
        /// Left-pads every approvedBy value in webClockDmp with spaces to the PERNO column length,
        /// leaving '-1' untouched. With a length of 10, the value " 123 " is trimmed to "123" and
        /// becomes seven spaces followed by "123". The table name has no database prefix, so it is
        /// resolved in the connection's current database.
        /// </summary>
        public static void ChangeDBto10P()
        {
            BrirariaDbConnection.BrirariaExecuteNonQuery(string.Format("update  webClockDmp set approvedBy = replicate(' ',{0} - len(RTRIM(LTRIM(approvedBy))))+ RTRIM(LTRIM(approvedBy)) where RTRIM(LTRIM(approvedBy)) <> '-1'", PernoLenghtInWinkart()));
        }

        /// <summary>
        /// Applies the same padding as ChangeDBto10P to askAbsence, AskMission and
        /// webExtraWorkRequest in the database named {WinKartDBname}_{year}. The three updates run
        /// as separate statements.
        /// </summary>
        public static void ChangeYearDBto10P(string year)
        {
            string db = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;
            string perLegnth = PernoLenghtInWinkart();
            BrirariaDbConnection.BrirariaExecuteNonQuery(string.Format("update {0}_{1}..askAbsence set approvedBy = replicate(' ',{2} - len(RTRIM(LTRIM(approvedBy))))+ RTRIM(LTRIM(approvedBy)) where RTRIM(LTRIM(approvedBy)) <> '-1'", db, year, perLegnth));
            BrirariaDbConnection.BrirariaExecuteNonQuery(string.Format("update {0}_{1}..AskMission set approvedBy = replicate(' ',{2} - len(RTRIM(LTRIM(approvedBy))))+ RTRIM(LTRIM(approvedBy)) where RTRIM(LTRIM(approvedBy)) <> '-1'", db, year, perLegnth));
            BrirariaDbConnection.BrirariaExecuteNonQuery(string.Format("update {0}_{1}..webExtraWorkRequest set approvedBy = replicate(' ',{2} - len(RTRIM(LTRIM(approvedBy))))+ RTRIM(LTRIM(approvedBy)) where RTRIM(LTRIM(approvedBy)) <> '-1'", db, year, perLegnth));
        }

        /// <summary>
        /// Finds the period among Period1 to Period12 in System whose begin date is on or before
        /// today and whose end date is on or after it. It returns the pair as "begin,end".
        /// Comparison is done by BrirariaUtility.LessThanOREqual on the date strings.
        /// </summary>
        public static string GetStartDateAndEndDateOfPeriod()
        {
            var builder = new StringBuilder();
            builder.Append("SELECT * FROM " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..System ");
            DataSet ds = BrirariaDbConnection.BrirariaExecuteReader(builder.ToString());
            string today = BrirariaUtility.TodayDate()[6].ToString();
            string beginDate = string.Empty;
            string endDate = string.Empty;

            for (int i = 1; i <= 12; i++)
            {
                string strBegin = String.Format("Period{0}B", i);
                string strEnd = String.Format("Period{0}E", i);
                // A NULL period bound becomes an empty string before it is compared.
                beginDate = ds.Tables[0].Rows[0][strBegin] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0][strBegin].ToString();
                endDate = ds.Tables[0].Rows[0][strEnd] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0][strEnd].ToString();
                // The loop stops at the first matching period. If none of the 12 periods matches,
                // the values from the last iteration, Period12, are returned.
                if (BrirariaUtility.LessThanOREqual(beginDate, today) && BrirariaUtility.LessThanOREqual(today, endDate))
                {
                    break;
                }
            }
            return string.Format("{0},{1}", beginDate, endDate);
        }

        /// <summary>
        /// Returns the Amount of the WorkGroupFactor row for this work group whose begin and end
        /// dates span the given date. NULL, or no matching row, gives 0.
        /// </summary>
        public static int GetWorkGroupFactor(int workGroupId, string date)
        {
            string db = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;
            var builder = new StringBuilder();
            builder.Append("SELECT ISNULL(Amount, 0) ");
            builder.Append("FROM " + db + "..WorkGroupFactor ");
            builder.Append("WHERE WorkGroupId = " + workGroupId + " AND ");
            // SUBSTRING(x,6,5) takes five characters starting at position 6. For "1402/03/15" that
            // is "03/15", so the comparison uses only month and day against @date, as strings.
            builder.Append("SUBSTRING(BeginDate,6,5)  <= @date AND SUBSTRING(EndDate,6,5) >= @date");

            var parameters = new SqlParameter[]
                                 {
                                     new SqlParameter
                                         {
                                             ParameterName = "date",
                                             Value = (object)date ?? DBNull.Value
                                         },
                                 };
            string result = Convert.ToString(BrirariaDbConnection.BrirariaExecuteScalarObjectWithParams(builder.ToString(), parameters));
            return Convert.ToInt32(string.IsNullOrEmpty(result) ? "0" : result);
        }

        /// <summary>
        /// Returns two strings: [0] is MinDayCredit from System and [1] is this person's
        /// PwdLastChangeDate. Either one becomes "0" when it is empty or NULL.
        /// </summary>
        public static string[] GetPasswordStorageItem(string perno)
        {
            var p = new string[2];

            var builder = new StringBuilder();
            builder.Append("SELECT MinDayCredit ");
            builder.Append("FROM " + Dbname + "..System  \n ");
            var value = BrirariaDbConnection.BrirariaExecuteScalar(builder.ToString());
            p[0] = string.IsNullOrEmpty(value) ? "0" : value;

            // Clearing the builder lets it be reused for the second query without keeping the
            // first query's text.
            builder.Clear();
            builder.Append("SELECT PwdLastChangeDate \n ");
            builder.Append("FROM " + Dbname + "..Person  \n ");
            builder.Append("WHERE perno = @perno \n ");
            var parameters = new SqlParameter[]
                                 {
                                     new SqlParameter
                                         {
                                             ParameterName = "perno",
                                             Value = (object)perno ?? DBNull.Value
                                         },
                                 };
            value = Convert.ToString(BrirariaDbConnection.BrirariaExecuteScalarObjectWithParams(builder.ToString(), parameters));
            p[1] = string.IsNullOrEmpty(value) ? "0" : value;

            return p;
        }

        /// <summary>
        /// Reads the login-attempt limits from the first System row. The array order is not the
        /// SELECT order: [0] MaxTryExist, [1] MaxTryActiveMinutes, [2] MaxTryCountDeactive, [3]
        /// MaxTryMinutes. If there is no data, all four are empty strings.
        /// </summary>
        public static string[] GetSecurityActiveUserParameters()
        {
            var p = new string[4];
            var builder = new StringBuilder();
            builder.Append("SELECT MaxTryMinutes, MaxTryActiveMinutes, MaxTryCountDeactive, MaxTryExist ");
            builder.Append("FROM " + Dbname + "..System  \n ");
            var ds = BrirariaDbConnection.BrirariaExecuteReader(builder.ToString());
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // A database NULL arrives as DBNull, not null, and DBNull.ToString() is empty.
                // Either way a missing value ends up as an empty string.
                p[0] = ds.Tables[0].Rows[0]["MaxTryExist"] == null ? string.Empty : ds.Tables[0].Rows[0]["MaxTryExist"].ToString();
                p[1] = ds.Tables[0].Rows[0]["MaxTryActiveMinutes"] == null ? string.Empty : ds.Tables[0].Rows[0]["MaxTryActiveMinutes"].ToString();
                p[2] = ds.Tables[0].Rows[0]["MaxTryCountDeactive"] == null ? string.Empty : ds.Tables[0].Rows[0]["MaxTryCountDeactive"].ToString();
                p[3] = ds.Tables[0].Rows[0]["MaxTryMinutes"] == null ? string.Empty : ds.Tables[0].Rows[0]["MaxTryMinutes"].ToString();
            }
            else
            {
                p[0] = string.Empty;
                p[1] = string.Empty;
                p[2] = string.Empty;
                p[3] = string.Empty;
            }

            return p;
        }

        /// <summary>
        /// Returns password-expiry settings as [0] max days exist, [1] max day credit, [2] day
        /// message credit. A WebKart administrator gets the Manager-prefixed columns and everyone
        /// else gets the plain ones. If System has no rows, all three are empty strings.
        /// </summary>
        public static string[] GetSecurityExpirePasswordParams(string perno)
        {
            var p = new string[3];
            var builder = new StringBuilder();
            builder.Append("SELECT MaxDayCredit, MaxDayExist, DayMessageCredit, ManagerMaxDayCredit, ManagerMaxDayExist, ManagerDayMessageCredit ");
            builder.Append("FROM " + Dbname + "..System  \n ");
            var ds = BrirariaDbConnection.BrirariaExecuteReader(builder.ToString());
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                if (!Personels.isWebKartAdmin(perno))
                {
                    p[0] = ds.Tables[0].Rows[0]["MaxDayExist"] == null ? string.Empty : ds.Tables[0].Rows[0]["MaxDayExist"].ToString();
                    p[1] = ds.Tables[0].Rows[0]["MaxDayCredit"] == null ? string.Empty : ds.Tables[0].Rows[0]["MaxDayCredit"].ToString();
                    p[2] = ds.Tables[0].Rows[0]["DayMessageCredit"] == null ? string.Empty : ds.Tables[0].Rows[0]["DayMessageCredit"].ToString();
                }
                else
                {
                    p[0] = ds.Tables[0].Rows[0]["ManagerMaxDayExist"] == null ? string.Empty : ds.Tables[0].Rows[0]["ManagerMaxDayExist"].ToString();
                    p[1] = ds.Tables[0].Rows[0]["ManagerMaxDayCredit"] == null ? string.Empty : ds.Tables[0].Rows[0]["ManagerMaxDayCredit"].ToString();
                    p[2] = ds.Tables[0].Rows[0]["ManagerDayMessageCredit"] == null ? string.Empty : ds.Tables[0].Rows[0]["ManagerDayMessageCredit"].ToString();
                }
            }
            else
            {
                p[0] = string.Empty;
                p[1] = string.Empty;
                p[2] = string.Empty;
            }

            return p;
        }

        /// <summary>
        /// Returns MaxRepeatPassCount from System as a string, or "0" when it is empty or NULL.
        /// </summary>
        public static string GetSecurityExsitPasswordParams()
        {
            var builder = new StringBuilder();
            builder.Append("SELECT MaxRepeatPassCount ");
            builder.Append("FROM " + Dbname + "..System  \n ");
            var result = BrirariaDbConnection.BrirariaExecuteScalar(builder.ToString());
            return string.IsNullOrEmpty(result) ? "0" : result;
        }

        /// <summary>
        /// The TraceSourceLogProvider is created on the first read and the same instance is
        /// returned afterwards. The logger returned by GetLogger("DefaultLogger") is not kept here.
        /// </summary>
        public static ILogProvider LogProvider
        {
            get
            {
                if (_logProvider == null)
                {
                    _logProvider = new TraceSourceLogProvider();
                    _logProvider.GetLogger("DefaultLogger");
                }

                return _logProvider;
            }
        }

        /// <summary>
        /// Compares the first version row of WinkartLocalUpdate against a threshold, after removing
        /// the dots and parsing the rest as a number. For example, "140.1.003" becomes 1401003,
        /// which passes the check.
        /// </summary>
        public static bool IsWinkartUpToDate()
        {
            var query = "select top 1 version from " + Dbname + ".dbo.WinkartLocalUpdate";
            var dbV = BrirariaDbConnection.BrirariaExecuteScalar(query);
            long dbValue;
            // If parsing fails, TryParse leaves dbValue at 0, so any unparsable version counts as
            // not up to date.
            long.TryParse(dbV.Trim().Replace(".",""),out dbValue);

            if (dbValue < 1401003) return false;
            return true;
        }
    }
}
