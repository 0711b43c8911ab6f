using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Briraria.WebKart.Domain;
using WebKartLib.Properties;

namespace WebKartLib.Infrastructure.DataAL
{
    public class BrirariaUtilityDAL
    {
        public enum requestTypeEnum { ExtraWork, IO, Mission, Vacation }
        /// <summary>
        /// بدست آوردن تعداد صفحات
        /// </summary>
        /// <param name="totalRowCount">تعداد کل سطر ها</param>
        /// <param name="pageSize">اندازه صفحه</param>
        /// <returns>تعداد کل صفحات</returns>
        public int GetPageCount(int totalRowCount, int pageSize)
        {
            int pageCount = 0;

            if (totalRowCount % pageSize == 0)
            {
                pageCount = totalRowCount / pageSize;
            }
            else
            {
                pageCount = (totalRowCount / pageSize) + 1;
            }
            return pageCount;
        }

        /// <summary>
        ///  مقایسه سال آغازین و سال پایانی/ بررسی چند سالی بودن/
        /// </summary>
        /// <param name="beginYear">سال آغازین</param>
        /// <param name="endYear">سال پایانی</param>
        /// <returns>در صورت چند سالی بودن ترو/در غیر این صورت فالص باز می گرداند</returns>
        public bool IsMultiYear(string beginYear, string endYear)
        {
            if ((int.Parse(endYear) - int.Parse(beginYear)) == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// تست اینکه آیا ورودی عدد عدد است یا خیر
        /// </summary>
        /// <param name="data">هدی ورودی که باید چک شود)</param>
        /// <returns></returns>
        public bool IsNumber(object data)
        {
            return IsNumber(data.ToString());
        }

        /// <summary>
        /// تست اینکه آیا ورودی عدد عدد است یا خیر
        /// </summary>
        /// <param name="data">هدی ورودی که باید چک شود)</param>
        /// <returns></returns>
        public bool IsNumber(string data)
        {
            return new Regex("^[\\d]+$").Match(data).Success;
        }

        /// <summary>
        /// برگرداندن اخرین روز سال جاری
        /// </summary>
        /// <returns>اخرين روز سال جاری</returns>
        public string GetLastDayOfYear()
        {
            if (new PersianCalendar().IsLeapYear(Int32.Parse(TodayDate()[4].ToString())))
                return string.Format("{0}/12/30", TodayDate()[4]);

            return string.Format("{0}/12/29", TodayDate()[4]);
        }

        /// <summary>
        ///  بدست آوردن عدد فاصله بین دو تاریخ برای مقایسه بین 
        ///  در صورتیکه یکی از فرمت های تاریخ و ساعت نادرست باشند صفر را باز می گرداند
        /// </summary>
        /// <param name="beginDate">1</param>
        /// <param name="beginTime">2</param>
        /// <param name="endDate">3</param>
        /// <param name="endTime">4</param>
        /// <returns>فاصله بین دو تاریخ به دقیقه</returns>
        public int AmountDateTime(string beginDate, string beginTime, string endDate, string endTime)
        {
            int amount1, amount2 = 0;
            if (beginDate.Trim() == "/" || endDate.Trim() == "/"
                || beginDate.Trim() == string.Empty || endDate.Trim() == string.Empty
                || beginTime.Trim() == ":" || endTime.Trim() == ":"
                || beginTime.Trim() == string.Empty || endTime.Trim() == string.Empty)
            {
                return 0;
            }
            amount1 = ((Date2Day(beginDate) - 1) * 24 * 60) + (Convert.ToInt32(beginTime.Substring(0, 2)) * 60) + ((Convert.ToInt32(beginTime.Substring(3, 2))));
            amount2 = ((Date2Day(endDate) - 1) * 24 * 60) + (Convert.ToInt32(endTime.Substring(0, 2)) * 60) + ((Convert.ToInt32(endTime.Substring(3, 2))));
            if (amount1 > amount2)
            {
                return amount1 - amount2;
            }
            else if (amount2 > amount1)
            {
                return amount2 - amount1;
            }
            else
                return 0;
        }

        /// <summary>
        /// مقایسه دو تاریخ
        /// در صورت بزرگتر شدن تاریخ پایانی منفی یک/و در صورت کوچکترشدن+ 1/ 
        /// در غیر اینصورت مساوی صفر می گرداند
        /// </summary>
        /// <param name="beginDate">تاریخ آغازین</param>
        /// <param name="endDate">تاریخ پایانی</param>
        /// <param name="beginTime">زمان آغازین</param>
        /// <param name="endTime">زمان پایانی</param>
        /// <returns>مقایسه بین دو تاریخ 1/-1/0</returns>
        public int CompareTwoDate(string beginDate, string endDate, string beginTime, string endTime)
        {
            if (beginDate.Length > 5)
                beginDate = beginDate.Substring(5, 5);

            if (endDate.Length > 5)
                endDate = endDate.Substring(5, 5);

            int amount1 = ((Date2Day(beginDate) - 1) * 24 * 60) + (Int32.Parse(beginTime.Substring(0, 2)) * 60) + (Int32.Parse(beginTime.Substring(3, 2)));
            int amount2 = ((Date2Day(endDate) - 1) * 24 * 60) + (Int32.Parse(endTime.Substring(0, 2)) * 60) + (Int32.Parse(endTime.Substring(3, 2)));
            if (amount1 == amount2)
                return 0;
            else if (amount1 < amount2)
                return -1;
            else
                return 1;
        }

        /// <summary>
        /// پیدا کردن تعدادروز در سال شمسی
        /// </summary>
        /// <param name="iDate">تاریخ شمسی</param>
        /// <returns>شماره روز در سال شمسی</returns>
        public int Date2Day(string iDate)
        {
            string year = (Int32.Parse(iDate.Substring(0, 2)) - 1).ToString();
            string month = Int32.Parse(iDate.Substring(3, 2)).ToString();
            if (Int32.Parse(year) > 6)
            {
                return 186 + ((Int32.Parse(year) - 6) * 30) + Int32.Parse(month);
            }
            else
                return (Int32.Parse(year) * 31) + Int32.Parse(month);
        }
        /// <summary>
        /// بدست آوردن دقیقه های باقی مانده
        /// </summary>
        /// <param name="nowDateTime">تاریخ جاری</param>
        /// <param name="lastLoginDateTime">اخرین تاریخ ثبت</param>
        /// <returns></returns>
        public double GetDifferenceBetweenTwoDate(DateTime nowDateTime, DateTime lastLoginDateTime)
        {
            return (nowDateTime.AddSeconds(nowDateTime.Second) - lastLoginDateTime).TotalMinutes;
        }
        /// <summary>
        /// آیا تاریخ شروع و پایان در محدوده تعریف شده می باشد
        /// </summary>
        /// <param name="perno"></param>
        /// <param name="webSettings"></param>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <param name="requestType">برحسب نوع درخواست ها متفاوت می باشد</param>
        /// <returns></returns>
        public bool checkInvalidRange(WebSetting webSettings, string perno, string beginDate, string endDate, requestTypeEnum requestType)
        {
            var hasCalender = Personels.HasCalender(perno);
            int preDays = 0;
            int postDays = 0;
            switch (requestType)
            {
                case requestTypeEnum.ExtraWork:
                    if (string.IsNullOrEmpty(webSettings.ExtraWorkPreDay) && string.IsNullOrEmpty(webSettings.ExtraWorkNexDay))
                        return true;
                    else
                    {
                        if (!string.IsNullOrEmpty(webSettings.ExtraWorkPreDay))
                            preDays = Convert.ToInt32(webSettings.ExtraWorkPreDay);
                        if (!string.IsNullOrEmpty(webSettings.ExtraWorkNexDay))
                            postDays = Convert.ToInt32(webSettings.ExtraWorkNexDay);
                    }
                    break;
                case requestTypeEnum.IO:
                    if (string.IsNullOrEmpty(webSettings.IoEndDay))
                        return true;
                    else
                    {
                        if (!string.IsNullOrEmpty(webSettings.IoEndDay))
                        {
                            preDays = Convert.ToInt32(webSettings.IoEndDay);
                            postDays = preDays;
                        }
                    }
                    break;
                case requestTypeEnum.Mission:
                    if (string.IsNullOrEmpty(webSettings.MissionPreDay) && string.IsNullOrEmpty(webSettings.MissionNextDay))
                        return true;
                    else
                    {
                        if (!string.IsNullOrEmpty(webSettings.MissionPreDay))
                            preDays = Convert.ToInt32(webSettings.MissionPreDay);
                        if (!string.IsNullOrEmpty(webSettings.MissionNextDay))
                            postDays = Convert.ToInt32(webSettings.MissionNextDay);
                    }
                    break;
                case requestTypeEnum.Vacation:
                    if (string.IsNullOrEmpty(webSettings.VacationPreDay) && string.IsNullOrEmpty(webSettings.VacationEndDay))
                        return true;
                    else
                    {
                        if (!string.IsNullOrEmpty(webSettings.VacationPreDay))
                            preDays = Convert.ToInt32(webSettings.VacationPreDay);
                        if (!string.IsNullOrEmpty(webSettings.VacationEndDay))
                            postDays = Convert.ToInt32(webSettings.VacationEndDay);
                    }
                    break;

                default:
                    return false;
            }

            var beginDateGregorian = ConvertShamsiToMiladi(beginDate.Trim());
            var endDateGregorian = ConvertShamsiToMiladi(endDate.Trim());
            if (preDays == 0 && postDays != 0)
            {
                if (beginDateGregorian.Date > DateTime.Now.Date)
                    return false;

            }
            if (preDays != 0 && postDays == 0)
            {
                if (endDateGregorian.Date < DateTime.Now.Date)
                    return false;
            }
            if (preDays == 0 && postDays == 0)
            {
                if (beginDateGregorian.Date == DateTime.Now.Date && endDateGregorian.Date == DateTime.Now.Date)
                    return true;
                else
                    return false;
            }
            if (beginDateGregorian.Date > DateTime.Now.Date)
            {
                if (preDays != 0)
                {
                    var theses = Personels.getPersonWorkCalendar(beginDate, perno, requestType != requestTypeEnum.IO && vacationUseWorkCalendar(), hasCalender)
                        .Where(x => x.Date < beginDateGregorian).OrderByDescending(x => x.Date).Take(preDays).ToList();

                    if (theses.Contains(DateTime.Now.Date)) return true;

                    return false;
                }
            }
            else if (endDateGregorian.Date < DateTime.Now.Date && postDays != 0)
            {
                var selected = Personels.getPersonWorkCalendar(endDate, perno, requestType != requestTypeEnum.IO && vacationUseWorkCalendar(), hasCalender)
                    .Where(x => x.Date > endDateGregorian).OrderBy(x => x.Date).Take(postDays).ToList();
                if (selected.Contains(DateTime.Now.Date)) return true;

                return false;
            }
            return true;
        }
        public IEnumerable<DateTime> GetCalender()
        {
            var ps = new PersianCalendar();
            var ed = new DateTime();
            DateTime startDate = ConvertShamsiToMiladi(string.Format("{0}/01/01", TodayDate()[4]));
            if (ps.IsLeapYear(Convert.ToInt32(TodayDate()[4])))
                ed = ConvertShamsiToMiladi(string.Format("{0}/12/30", TodayDate()[4]));
            else
                ed = ConvertShamsiToMiladi(string.Format("{0}/12/29", TodayDate()[4]));
            var t = Enumerable.Range(0, ed.Subtract(startDate).Days + 1)
                  .Select(d => startDate.AddDays(d));
            return t;
        }

        /// <summary>
        /// تبدیل مقدار ورودی از عدد به متن فارسی
        /// </summary>
        /// <param name="inputString">خروجی به فارسی</param>
        public string ConevertLatinNumberToFarsi(string inputString)
        {
            if (!string.IsNullOrEmpty(inputString))
            {
                inputString = inputString.Replace("0", "۰")
                    .Replace("1", "۱")
                    .Replace("2", "۲")
                    .Replace("3", "۳")
                    .Replace("4", "۴")
                    .Replace("5", "۵")
                    .Replace("6", "۶")
                    .Replace("7", "۷")
                    .Replace("8", "۸")
                    .Replace("9", "۹");
            }
            return inputString;
        }

        /// <summary>
        /// تبدیل متن فارسی به عدد
        /// </summary>
        /// <param name="inputString">خروجی به انگلیسی</param>
        public string ConevertFarsiNumberToLatin(string inputString)
        {
            if (!string.IsNullOrEmpty(inputString))
            {
                inputString = inputString.Replace("۰", "0")
                    .Replace("۱", "1")
                    .Replace("۲", "2")
                    .Replace("۳", "3")
                    .Replace("۴", "4")
                    .Replace("۵", "5")
                    .Replace("۶", "6")
                    .Replace("۷", "7")
                    .Replace("۸", "8")
                    .Replace("۹", "9");
            }
            return inputString;
        }

        /// <summary>
        /// بدست آوردن تعداد روز ها از یک تاریخ تا تاریخ جاری
        /// </summary>
        /// <param name="firstDate">تاریخ اول</param>
        /// <param name="lastDate">تاریخ دوم</param>
        public int DifferenceBetweenDays(string firstDate, string lastDate)
        {
            if (!string.IsNullOrEmpty(firstDate) && !string.IsNullOrEmpty(lastDate))
            {
                DateTime dt, dt1;
                dt = ConvertShamsiToMiladi(firstDate);
                dt1 = ConvertShamsiToMiladi(lastDate);

                PersianCalendar pc = new PersianCalendar();
                int h = pc.GetDayOfYear(dt);
                int h1 = pc.GetDayOfYear(dt1);

                if (dt > dt1 && (h - h1) < 0)
                {
                    if (pc.IsLeapYear(Convert.ToInt32(lastDate.Substring(0, 4))))
                        return (366 - h1 + h);
                    else
                        return (365 - h1 + h);
                }

                return (h - h1);
            }
            return 0;
        }
        /// <summary>
        ///  آیا تاریخ ورودی کوچکتر است
        /// </summary>
        /// <param name="bDate">تاریخ اول</param>
        /// <param name="eDate">تاریخ دوم</param>
        /// <returns>مقایسه دو ترتیخ</returns>
        public bool LessThan(string bDate, string eDate)
        {
            return (string.Compare(bDate, eDate, true) < 0) ? true : false;
        }
        /// <summary>
        ///  آیا تاریخ ورودی کوچکتر یا مساوی است
        /// </summary>
        /// <param name="bDate">تاریخ اول</param>
        /// <param name="eDate">تاریخ دوم</param>
        /// <returns>مقایسه دو ترتیخ</returns>
        public bool LessThanOREqual(string bDate, string eDate)
        {
            return (string.Compare(bDate, eDate, true) <= 0) ? true : false;
        }
        /// <summary>
        /// بدست آوردن تاریخ جاری
        /// </summary>
        /// <returns>آرایه ای از رشته های تاریخ</returns>
        public ArrayList TodayDate()
        {
            string now = DateTime.Today.ToString("yyyy/MM/dd");

            PersianCalendar pc = new PersianCalendar();

            string year = pc.GetYear(DateTime.Parse(now)).ToString();
            string month = To2Digit(pc.GetMonth(DateTime.Parse(now)).ToString());
            string month1 = pc.GetMonth(DateTime.Parse(now)).ToString();
            string day = To2Digit(pc.GetDayOfMonth(DateTime.Parse(now)).ToString());

            /// در ابتدا تاریخ جاری به شمسی در گردآیه ذخیره می شودو سپس بازگردانده می شود
            ArrayList currentdate = new ArrayList();
            currentdate.Insert(0, year.Substring(2, 2));
            currentdate.Insert(1, month);
            currentdate.Insert(2, day);
            currentdate.Insert(3, year + "/" + month + "/" + day);
            currentdate.Insert(4, year);
            currentdate.Insert(5, (year.Substring(2, 2) + "/" + month + "/" + day));
            currentdate.Insert(6, month + "/" + day);
            currentdate.Insert(7, month1);

            return currentdate;
        }
        /// <summary>
        /// بدست آوردن تاریخ جاری
        /// </summary>
        /// <returns>آرایه ای از رشته های تاریخ</returns>
        public ArrayList TodayDate(DateTime dateTime)
        {
            string now = dateTime.ToString("yyyy/MM/dd");

            PersianCalendar pc = new PersianCalendar();

            string year = pc.GetYear(DateTime.Parse(now)).ToString();
            string month = To2Digit(pc.GetMonth(DateTime.Parse(now)).ToString());
            string month1 = pc.GetMonth(DateTime.Parse(now)).ToString();
            string day = To2Digit(pc.GetDayOfMonth(DateTime.Parse(now)).ToString());

            /// در ابتدا تاریخ جاری به شمسی در گردآیه ذخیره می شودو سپس بازگردانده می شود
            ArrayList currentdate = new ArrayList();
            currentdate.Insert(0, year.Substring(2, 2));
            currentdate.Insert(1, month);
            currentdate.Insert(2, day);
            currentdate.Insert(3, year + "/" + month + "/" + day);
            currentdate.Insert(4, year);
            currentdate.Insert(5, (year.Substring(2, 2) + "/" + month + "/" + day));
            currentdate.Insert(6, month + "/" + day);
            currentdate.Insert(7, month1);

            return currentdate;
        }
        /// <summary>
        /// بدست آوردن زمان جاری
        /// </summary>
        /// <returns>آرایه ای از رشته های زمان</returns>
        public ArrayList TimeNow()
        {
            ArrayList timenow = new ArrayList();
            PersianCalendar pc = new PersianCalendar();

            int hour = pc.GetHour(DateTime.Now);
            int minute = pc.GetMinute(DateTime.Now);

            string time = To2Digit(hour.ToString()) + ":" + To2Digit(minute.ToString());
            timenow.Insert(0, hour);
            timenow.Insert(1, minute);
            timenow.Insert(2, time);
            return timenow;
        }
        /// <summary>
        /// بدست آوردن زمان جاری
        /// </summary>
        /// <returns>آرایه ای از رشته های زمان</returns>
        public ArrayList TimeNow(DateTime date)
        {
            ArrayList timenow = new ArrayList();
            PersianCalendar pc = new PersianCalendar();

            int hour = pc.GetHour(date);
            int minute = pc.GetMinute(date);

            string time = To2Digit(hour.ToString()) + ":" + To2Digit(minute.ToString());
            timenow.Insert(0, hour);
            timenow.Insert(1, minute);
            timenow.Insert(2, time);
            return timenow;
        }

        /// <summary>
        /// یک رقم و یا خالی را به دو رقم بدل می کند
        /// </summary>
        /// <param name="inStr">عدد که باید به دو رقم بدل شود</param>
        /// <returns></returns>
        public string To2Digit(string inStr)
        {
            string outStr;
            switch (inStr.Length)
            {
                case 1:
                    outStr = "0" + inStr;
                    break;
                case 2:
                    outStr = inStr;
                    break;
                default:
                    outStr = inStr;
                    break;
            }
            return outStr;
        }
        /// <summary>
        /// بدست آوردن روز هفته ای که تاریخ در آن قرار دارد
        /// </summary>
        /// <param name="iDate">تاریخ</param>
        /// <returns>روز هفته تاریخ ورودی</returns>
        public string ExtractDayofWeek(string iDate)
        {
            string strTmp;
            if (iDate.Trim().Length >= 8)
            {
                strTmp = iDate.Substring(0, 1) == "2" ? Convert.ToDateTime(iDate).DayOfWeek.ToString() : ConvertShamsiToMiladi(iDate).DayOfWeek.ToString();
                switch (strTmp)
                {
                    case "Saturday": strTmp = "شنبه"; break;
                    case "Sunday": strTmp = "يکشنبه"; break;
                    case "Monday": strTmp = "دوشنبه"; break;
                    case "Tuesday": strTmp = "سه شنبه"; break;
                    case "Wednesday": strTmp = "چهارشنبه"; break;
                    case "Thursday": strTmp = "پنجشنبه"; break;
                    case "Friday": strTmp = "جمعه"; break;
                    default: break;
                }
            }
            else
                strTmp = "";
            return strTmp;
        }

        /// <summary>
        /// گرفتن تاریخ روز اخر هفته / که در ان تاریخ ورودی قرار دارد
        /// </summary>
        /// <param name="iDate">تاریخ شروع هفته</param>
        /// <param name="weeknNmber">تعداد هفته های شروع شده</param>
        /// <returns>تاریخ ورودی</returns>
        public string ExtractWeekEndDate(string iDate, int weeknNmber)
        {
            PersianCalendar pc = new PersianCalendar();
            DateTime dt = pc.ToDateTime(Int32.Parse(iDate.Substring(0, 4)), Int32.Parse(iDate.Substring(5, 2)), Int32.Parse(iDate.Substring(8, 2)), 12, 0, 0, 0);
            for (int i = 0; i < weeknNmber; i++)
                dt = dt.AddDays(7);

            return string.Format("{0}/{1:00}/{2:00}", pc.GetYear(dt).ToString(), pc.GetMonth(dt), pc.GetDayOfMonth(dt));
        }

        /// <summary>
        /// تاریخ شمسی را به تاریخ میلادی تبدیل می کند
        /// </summary>
        /// <param name="shamsiDate">تاریخ شمسی</param>
        /// <returns></returns>
        public DateTime ConvertShamsiToMiladi(string shamsiDate)
        {
            DateTime miladiDate = default(DateTime);

            if (!string.IsNullOrEmpty(shamsiDate))
            {
                PersianCalendar pc = new PersianCalendar();

                miladiDate = pc.ToDateTime(
                    Int32.Parse(shamsiDate.Substring(0, 4)),
                    Int32.Parse(shamsiDate.Substring(5, 2)),
                    Int32.Parse(shamsiDate.Substring(8, 2)), 12, 0, 0, 0);

                miladiDate = DateTime.Parse(miladiDate.Date.ToString("yyyy/MM/dd"));
            }

            return miladiDate;
        }
        public DateTime ConvertShamsiToMiladi(string shamsiDate, string time)
        {
            DateTime miladiDate = default(DateTime);

            var times = time.Split(':');
            var hour = Int32.Parse(times[0]);
            var minute = Int32.Parse(times[1]);

            if (!string.IsNullOrEmpty(shamsiDate))
            {
                PersianCalendar pc = new PersianCalendar();

                miladiDate = pc.ToDateTime(
                    Int32.Parse(shamsiDate.Substring(0, 4)),
                    Int32.Parse(shamsiDate.Substring(5, 2)),
                    Int32.Parse(shamsiDate.Substring(8, 2)), hour, minute, 0, 0);

                miladiDate = DateTime.Parse(miladiDate.ToString("yyyy/MM/dd HH:mm:ss"));
            }

            return miladiDate;
        }

        /// <summary>
        ///  تاریخ میلادی را به شمسی تبدیل می کند
        /// </summary>
        /// <param name="miladiDate">تاریخ میلادی</param>
        /// <returns></returns>
        public ArrayList ConvertMiladiToShamsi(DateTime miladiDate)
        {
            PersianCalendar pc = new PersianCalendar();
            string shamsiYear = pc.GetYear(miladiDate).ToString();
            string shamsiMonth = To2Digit(string.Format("{0:00}", pc.GetMonth(miladiDate).ToString()));
            string shamsiDay = To2Digit(string.Format("{0:00}", pc.GetDayOfMonth(miladiDate).ToString()));
            ArrayList list = new ArrayList();
            list.Insert(0, (shamsiYear + "/" + shamsiMonth + "/" + shamsiDay)); // 1381/05/21
            list.Insert(1, (shamsiYear.Substring(2, 2) + "/" + shamsiMonth + "/" + shamsiDay));// 81/05/21

            return list;
        }

        /// <summary>
        /// افزودن سال، ماه و روز به تاریخ شمسی
        /// </summary>
        /// <returns>تاریخ شمسی حاصل</returns>
        public string AddToTarikhShamsi(string Tarikh, int Sal, int mah, int rooz)
        {
            string[] parts = Tarikh.Split('/');
            int t = 0;
            try
            {
                t = Convert.ToInt32(parts[0]);
                int m = Convert.ToInt32(parts[1]);
                int d = Convert.ToInt32(parts[2]);

                PersianCalendar pc = new PersianCalendar();
                DateTime t1 = pc.ToDateTime(t, m, d, 0, 0, 0, 0);
                t1 = pc.AddYears(t1, Sal);
                t1 = pc.AddMonths(t1, mah);
                t1 = t1.AddDays(rooz);


                string y = pc.GetYear(t1).ToString("0000");
                string m1 = pc.GetMonth(t1).ToString("00");
                string d1 = pc.GetDayOfMonth(t1).ToString("00");
                return y + "/" + m1 + "/" + d1;
            }
            catch
            {
                return "";
            }


        }
        public string AddToTarikhShamsi1(string Tarikh, int Sal, int mah, int rooz)
        {
            try
            {
                int y = Convert.ToInt32(Tarikh.Split('/')[0]);
                int m = Convert.ToInt32(Tarikh.Split('/')[1]);
                int d = Convert.ToInt32(Tarikh.Split('/')[2]);

                PersianCalendar pc = new PersianCalendar();
                DateTime t1 = pc.ToDateTime(y, m, d, 0, 0, 0, 0);
                t1 = pc.AddYears(t1, Sal);
                t1 = pc.AddMonths(t1, mah);
                t1 = t1.AddDays(rooz);

                string y1 = pc.GetYear(t1).ToString("0000");
                string m1 = pc.GetMonth(t1).ToString("00");
                string d1 = pc.GetDayOfMonth(t1).ToString("00");
                return m1 + "/" + d1;
            }
            catch
            {
                return "";
            }
        }

        public string GetDbValue(string value)
        {
            if (string.IsNullOrEmpty(value))
                return "NULL";
            else
                return "'" + EscapeSqlText(value) + "'";
        }

        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// در این متد رشته های عدی را در فرمت سه رقم همراه با , را باز می گرداند
        /// </summary>
        /// <param name="currency">رشته عدی که باید به فرمت سه رقم خروجی </param>
        public string ToFarsiCurrency(string currency)
        {
            string temp = string.Empty;

            if (!string.IsNullOrEmpty(currency))
            {
                string nCurrency = currency;
                int nLen = nCurrency.Length;
                for (int i = nLen - 1; i >= 0; i--)
                {
                    int indx = nLen - i - 1;
                    if (indx > 1 && (indx % 3) == 0) temp = "," + temp;
                    temp = nCurrency[i].ToString() + temp;
                }
            }
            return temp;
        }

        /// <summary>
        /// بررسی محدوده ی پذیرش تاریخ
        /// </summary>
        /// <param name="iDate">رشته تاریخ</param>
        /// <returns>امکان پذیرش رشته تاریخ ورودی</returns>
        public bool CheckInputDate(string iDate)
        {
            try
            {
                if (iDate.Trim().Length != 10)
                    return false;
                if (Int32.Parse(iDate.Substring(5, 2)) > 12 || Int32.Parse(iDate.Substring(8, 2)) > 31)
                    return false;
            }
            catch
            {
                return false;
            }
            return true;
        }

        public bool CheckDate(string iDate, bool hasTime = false)
        {
            try
            {
                if (hasTime) return true;
                if (iDate.Trim().Length != 10)
                    return false;
                if (Int32.Parse(iDate.Substring(5, 2)) > 12 || Int32.Parse(iDate.Substring(8, 2)) > 31)
                    return false;
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// مقایسه دو تاریخ
        /// </summary>
        /// <param name="beginDate">تاریخ شروع</param>
        /// <param name="endDate">تاریخ پایان</param>
        public int CompareDates(string beginDate, string endDate)
        {
            if (string.Compare(beginDate, endDate) >= 1)
                return 2; // چرا که تاریخ پایان کوچکتر از تاریخ آغاز است 

            int firstYear = Int32.Parse(endDate.Substring(0, 4));
            int endYear = Int32.Parse(beginDate.Substring(0, 4));
            if ((firstYear - endYear) > 1)
                return 3; // ازیک سال بیشتر باشد
            return 1;
        }

        /// <summary>
        /// محدوده ی زمانی رشته ورودی را چک میکند
        /// 00:00
        /// -------
        /// 24:59
        /// </summary>
        /// <param name="iTime">رشته زمان</param>
        /// <returns>امکان پذیرش زمان رشته ورودی</returns>
        public bool CheckInputTime(string iTime)
        {
            try
            {
                if (iTime.Trim().Length != 5)
                    return false;
                if (Int32.Parse(iTime.Substring(0, 2)) > 24 || Int32.Parse(iTime.Substring(3, 2)) > 59)
                    return false;
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// مقایسه حدود زمانی
        /// </summary>
        /// <param name="beginTime">زمان شروع</param>
        /// <param name="endTime">زمان پایان</param>
        public bool CompareTimes(string beginTime, string endTime)
        {
            if (string.Compare(beginTime, endTime) >= 1)
                return false; // چرا که زمان پایان کمتر از زمان شروع می باشد
            return string.Compare(beginTime, endTime) != 0; // مقدار صفر زمانهای مساوی را نشان می دهد

        }

        /// <summary>
        /// دیکریپت متن
        /// </summary>
        /// <param name="input">متنی که باید به آن دست پیدا کرد</param>
        public string DecodeContent(string input)
        {
            string result;

            try
            {
                byte[] decode = System.Convert.FromBase64String(input);
                result = System.Text.Encoding.UTF8.GetString(decode);
            }
            catch (Exception)
            {
                result = string.Empty;
            }

            return result;
        }

        /// <summary>
        /// انکریپت متن
        /// </summary>
        /// <param name="input">متنی که باید به آن دست یافت</param>
        public string EncodeContent(string input)
        {
            try
            {
                byte[] byteArray = System.Text.Encoding.ASCII.GetBytes(input);
                return System.Convert.ToBase64String(byteArray);
            }
            catch
            {
                return string.Empty;
            }
        }
        public string EncodeAdminPasword(string input)
        {
            string result = string.Empty;
            byte[] byteArray = System.Text.Encoding.GetEncoding(1256).GetBytes(input);
            int i;
            try
            {
                for (i = 1; i <= byteArray.Length; i++)
                {
                    int r = byteArray[i - 1] ^ 31 * i;
                    result += ((char)r).ToString();
                }
            }
            catch
            {
                result = string.Empty;
            }
            return result;
        }

        /// <summary>
        /// بدست آوردن میانه ی زمانی بین دو دوره که اختلاف آن ها بیشتر از یک بودند
        /// </summary>
        /// <param name="beginDate">تارخ شروع</param>
        /// <param name="endDate">تاریخ پایان</param>
        /// <returns>آرایه رشته زمانی</returns>
        public ArrayList BreakDate(string beginDate, string endDate)
        {
            return new ArrayList { 
                beginDate, 
                beginDate.Substring(0, 3) + "12/30", 
                endDate.Substring(0, 3) + "01/01", 
                endDate 
            };
        }

        /// <summary>
        /// تبدیل دقیقه به حالت ساعت:دقیقه
        /// </summary>
        /// <param name="input">مقدار دقيقه که باید به ساعت تبدیل شود</param>
        public string ConvertMinuteToHour(string input)
        {
            if (input != "")
            {
                string hour = (Convert.ToInt32(input) / 60).ToString();
                string min = (Convert.ToInt32(input) % 60).ToString();
                return To2Digit(hour) + ":" + To2Digit(min);
            }
            return "00:00";
        }
        /// <summary>
        /// تبدیل دقیقه به ساعت:دقیقه
        /// </summary>
        /// <param name="input">ورودی باید به عدد تبدیل گردد</param>
        /// <param name="hourLength">طول قسمت ساعت</param>
        /// <returns>خروجی به صورت فارسی ساعت:دقیقه</returns>
        public string ConvertMinuteToHour3Section(string input, int hourLength = 3)
        {
            if (!string.IsNullOrEmpty(input))
            {
                string hour = (Convert.ToInt32(input) / 60).ToString().PadLeft(hourLength, '0');
                string min = (Convert.ToInt32(input) % 60).ToString().PadLeft(2, '0');
                return hour + ":" + min;
            }
            return "000:00";
        }

        /// <summary>
        /// تبدیل از رشته که به صورت ساعت دقیقه می باشد به دقیقه 
        /// </summary>
        /// <param name="input">مقدار رشته ورودی</param>
        /// <returns></returns>
        public int ConvertHourMinToMin(string input)
        {
            try
            {
                input = ConevertFarsiNumberToLatin(input);
                var iDate = input.Split(':');
                int minute = (Int32.Parse(iDate[0]) * 60) + Int32.Parse(iDate[1]);
                if (string.IsNullOrEmpty(input))
                    return 0;
                return minute;

            }
            catch (Exception)
            {

                return 0;
            }
        }

        /// <summary>
        /// بدست آوردن لیست سال ها
        /// </summary>
        /// <returns>لیست سال ها</returns>
        public DataTable BrirariaYears()
        {
            DataTable dt = new DataTable();
            StringBuilder builder = new StringBuilder();

            dt.Columns.Add(new DataColumn("Name"));
            string winkartDB = BrirariaDbConnectionDAL.CreatedConnectionSting().WinKartDBname;
            builder.Append("Select Years from [" + winkartDB + "]..[SYSTEM]");
            string years = BrirariaDbConnectionDAL.BrirariaExecuteScalar(builder.ToString());

            for (int i = 0; i < years.Trim().Length; i += 4)
            {
                DataRow dr = dt.NewRow();
                dr[0] = years.Substring(i, 4);
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        ///  آیا در ساعت شناور یا ماهیانه قرار دارند
        /// </summary>
        /// <param name="perno">شماره پرسنلی فرد مورد نظر</param>
        /// <returns> ماهیانه بودن یا نبودنبولین قرد مورد نظر در </returns>
        public bool IsMonth(string perno)
        {
            string isMonth = BrirariaDbConnectionDAL.BrirariaExecuteScalar(string.Format(@"
                SELECT     ISNULL(SUBSTRING(userPermission, 21, 1), - 1) AS isMonth
                FROM         {0}..Person
                WHERE     (PERNO = '{1}')", BrirariaDbConnectionDAL.CreatedConnectionSting().WinKartDBname, EscapeSqlText(perno)));
            if (isMonth == "-1" || string.IsNullOrEmpty(isMonth.Trim()))
            {
                isMonth = BrirariaDbConnectionDAL.BrirariaExecuteScalar(string.Format(@"
                SELECT     ISNULL(SUBSTRING(defaultPermission, 21, 1), - 1) AS isMonth
                FROM         {0}..webkartSetting", BrirariaDbConnectionDAL.CreatedConnectionSting().WinKartDBname));
            }
            return isMonth == "1" ? true : false;

        }

        /// <summary>
        /// بدست آوردن دوره 
        /// در صورت ناصحیح بودن تاریخ۰ و
        /// در صورت ماهیانه بودن ماه تاریخ را بر می گرداند
        /// </summary>
        /// <param name="iDate">تاریخ ورودی</param>
        /// <returns>دوره/ ماه</returns>
        public int GetPeriodOrMonth(string iDate)
        {
            return int.Parse(BrirariaDbConnectionDAL.BrirariaExecuteScalar(
                "select " +
                BrirariaDbConnectionDAL.CreatedConnectionSting().WinKartDBname +
                ".dbo.GetPeriod('" +
                EscapeSqlText(ConevertFarsiNumberToLatin(iDate)) + "')"));
        }

        /// <summary>
        /// برگرداندن کد شهر پیش فرض
        /// </summary>
        /// <returns>کد شهر پیش فرض</returns>
        public string GetDefaultCity()
        {
            return BrirariaDbConnectionDAL.BrirariaExecuteScalar("select isnull(defaultCityCode,0) from " +
                BrirariaDbConnectionDAL.CreatedConnectionSting().WinKartDBname + "..webkartSetting");
        }

        /// <summary>
        /// بدست آوردن وضعیت درخواست
        /// </summary>
        /// <param name="status">فارسی شده وضعیت درخواست</param>
        public string StatusType(string status)
        {
            switch (status)
            {
                case "0":
                    return "درخواست جديد";
                case "1":
                    return "رد شده";
                case "2":
                    return "برگشت خورده";
                case "5":
                    return "تائيد اوليه";
                case "10":
                    return "تائيد نهايي";
                case "3":
                    return "حذف شده";
                case "4":
                    return "ارسال مجدد";
                case "11":
                    return "در حالت تعلیق";
                default:
                    return "درحال پيگيری";
            }
        }

        /// <summary>
        /// گرفتن بازه زمانی از تاریخ آغازین تا پایانی دوره ی گزیده
        /// </summary>
        /// <param name="perno">شماره پرسنلی فرد مورد نظر</param>
        /// <param name="inputNumber">تاریخ ورودی</param>
        /// <param name="year">سال شمسی مربوطه چهار رقمی</param>
        /// <returns>لیست دارای دوتایی آغازین پایانی</returns>
        public List<string> FindBeginAndEndDate(string perno, string inputNumber, int year)
        {
            var beginAndEndDateLst = new List<string>();
            if (!IsMonth(perno))
            {
                StringBuilder query = new StringBuilder();
                query.Append("select Period" + int.Parse(inputNumber) + "B, Period" + int.Parse(inputNumber) + "E From SYSTEM");
                using (DataSet ds = new DataSet())
                {
                    DataSet periodes = BrirariaDbConnectionDAL.BrirariaExecuteReader(query.ToString());
                    if (string.CompareOrdinal(periodes.Tables[0].Rows[0][0].ToString(), periodes.Tables[0].Rows[0][1].ToString()) > 0)
                    {
                        beginAndEndDateLst.Add((year - 1) + "/" + periodes.Tables[0].Rows[0][0]);
                    }
                    else
                    {
                        beginAndEndDateLst.Add(year + "/" + periodes.Tables[0].Rows[0][0]);
                    }
                    beginAndEndDateLst.Add(year + "/" + periodes.Tables[0].Rows[0][1]);
                }
            }
            else
            {
                beginAndEndDateLst.Add(year + "/" + To2Digit(inputNumber) + "/01");
                beginAndEndDateLst.Add(year + "/" + To2Digit(inputNumber) + "/31");
            }
            return beginAndEndDateLst;
        }
        public List<string> FindBeginAndEndDate1(string perno, string idate, int year)
        {
            var inputNumber = GetPeriodOrMonth(idate);
            var month = Convert.ToInt32(idate.Substring(idate.Length - 5, 2));
            var beginAndEndDateLst = new List<string>();
            if (!IsMonth(perno))
            {
                StringBuilder query = new StringBuilder();
                query.Append("select Period" + inputNumber + "B, Period" + inputNumber + "E From SYSTEM");
                using (DataSet ds = new DataSet())
                {
                    DataSet periodes = BrirariaDbConnectionDAL.BrirariaExecuteReader(query.ToString());
                    if (inputNumber == 1)
                    {
                        if ((periodes.Tables[0].Rows[0][0].ToString() != "01/01") && (periodes.Tables[0].Rows[0][1].ToString() != "01/31"))
                        {
                            if (month == 12)
                            {
                                beginAndEndDateLst.Add(year + "/" + periodes.Tables[0].Rows[0][0]);
                                beginAndEndDateLst.Add((year + 1) + "/" + periodes.Tables[0].Rows[0][1]);
                            }

                            if (month == 1)
                            {
                                beginAndEndDateLst.Add((year - 1) + "/" + periodes.Tables[0].Rows[0][0]);
                                beginAndEndDateLst.Add(year + "/" + periodes.Tables[0].Rows[0][1]);
                            }

                        }
                    }
                    else
                    {
                        beginAndEndDateLst.Add(year + "/" + periodes.Tables[0].Rows[0][0]);
                        beginAndEndDateLst.Add(year + "/" + periodes.Tables[0].Rows[0][1]);
                    }
                }
            }
            else
            {
                beginAndEndDateLst.Add(year + "/" + To2Digit(inputNumber.ToString()) + "/01");
                beginAndEndDateLst.Add(year + "/" + To2Digit(inputNumber.ToString()) + "/31");
            }
            return beginAndEndDateLst;
        }

        /// <summary>
        ///  برگرداندن طول دوره ای که تاریخ به آن اشاره می کند
        /// </summary>
        /// <param name="perno">شماره پرسنلی فرد مورد نظر</param>
        /// <param name="bDate">تاریخ ورودی</param>
        /// <returns>لیست برگشتی دارای بازه زمانی  دوباره می باشد</returns>
        public List<string> FindPeriodBeginAndEndDateByDate(string perno, string bDate)
        {
            var beginAndEndDateLst = new List<string>();
            var inputNumber = GetPeriodOrMonth(bDate.Substring(5, 5));
            StringBuilder query = new StringBuilder();
            if (!IsMonth(perno))
            {
                query.Append("select Period" + inputNumber + "B, Period" + inputNumber + "E From SYSTEM");
                using (DataSet ds = new DataSet())
                {
                    DataSet periodes = BrirariaDbConnectionDAL.BrirariaExecuteReader(query.ToString());
                    var bEndDate = periodes.Tables[0].Rows[0][0].ToString();
                    var eEndDate = periodes.Tables[0].Rows[0][1].ToString();
                    if (string.CompareOrdinal(bEndDate, eEndDate) > 0)
                    {
                        if (string.CompareOrdinal(bDate.Substring(5, 5), bEndDate) >= 0)
                        {
                            bEndDate = bDate.Substring(0, 5) + bEndDate;
                            eEndDate = (int.Parse(bDate.Substring(0, 4)) + 1) + "/" + eEndDate;
                        }
                        else
                        {
                            bEndDate = (int.Parse(bDate.Substring(0, 4)) - 1) + "/" + bEndDate;
                            eEndDate = bDate.Substring(0, 5) + eEndDate;
                        }
                    }
                    else
                    {
                        bEndDate = bDate.Substring(0, 5) + bEndDate;
                        eEndDate = bDate.Substring(0, 5) + eEndDate;
                    }
                    beginAndEndDateLst.Add(bEndDate);
                    beginAndEndDateLst.Add(eEndDate);
                }
            }
            else
            {
                beginAndEndDateLst.Add(bDate.Substring(0, 7) + "/01");
                beginAndEndDateLst.Add(bDate.Substring(0, 7) + "/31");
            }
            return beginAndEndDateLst;
        }

        /// <summary>
        /// پیدا کردن تاریخ ابتدایی و انتهایی بین دوره گزیده
        /// </summary>
        /// <param name="inputNumber">دوره مورد نظر</param>
        /// <param name="year">سال شمسی  مربوطه</param>
        /// <returns>لیست بازه زمانی ابتدا و انتهایی</returns>
        public List<string> FindPeriodBeginAndEndDate(string inputNumber, int year)
        {
            var beginAndEndDateLst = new List<string>();
            StringBuilder query = new StringBuilder();
            query.Append("select Period" + int.Parse(inputNumber) + "B, Period" + int.Parse(inputNumber) + "E From SYSTEM");
            using (DataSet ds = new DataSet())
            {
                DataSet periodes = BrirariaDbConnectionDAL.BrirariaExecuteReader(query.ToString());
                beginAndEndDateLst.Add(periodes.Tables[0].Rows[0][0].ToString());
                beginAndEndDateLst.Add(periodes.Tables[0].Rows[0][1].ToString());
            }
            return beginAndEndDateLst;
        }

        /// <summary>
        /// پیدا کردن تاریخ ابتدا و انتهای ماه
        /// </summary>
        /// <param name="inputNumber">شماره ی ماه</param>
        /// <param name="year">سال شمسی</param>
        /// <returns>لیست بازه تاریخی ابتداء و انتهای ماه</returns>
        public List<string> FindMonthBeginAndEndDate(string inputNumber, int year)
        {
            return new List<string>() { year + "/" + To2Digit(inputNumber) + "/01", year + "/" + To2Digit(inputNumber) + "/31" };
        }

        /// <summary>
        /// جدا کردن کد های بخشی از سیستم
        /// </summary>
        /// <param name="sectionCode">سکشن کد که برای بررسی </param>
        /// <returns>لیست کد های بخشی</returns>
        public List<string> SplitSectionCode(string sectionCode)
        {
            var splitedSections = new List<string>();
            var sectionCodeToCheck = string.Empty;

            for (int id = 0; id <= sectionCode.Trim().Length - 2; id += 2)
            {
                sectionCodeToCheck += sectionCode.Substring(id, 2);
                splitedSections.Add(sectionCodeToCheck);
            }

            splitedSections.Reverse();
            return splitedSections;
        }

        /// <summary>
        ///  تبدیل کلیه داده های موجود در جدول لاتین به فارسی
        /// </summary>
        /// <param name="source">جدول ورودی</param>
        /// <returns>خروجی به صورت فارسی</returns>
        public DataSet ToFarsi(DataSet source)
        {
            foreach (DataTable table in source.Tables)
            {
                foreach (DataRow row in table.Rows)
                {
                    foreach (var item in row.Table.Columns.OfType<DataColumn>().Where(x => x.DataType == Type.GetType("System.String")))
                        row[item] = ConevertLatinNumberToFarsi(row[item].ToString());
                }
            }

            return source;
        }

        public DateTime ConvertShamsiToMildiDateTime(String dateTime)
        {
            DateTime asDate = ConvertShamsiToMiladi(String.Format("{0}/{1}/{2}", dateTime.Substring(0, 4), dateTime.Substring(5, 2), dateTime.Substring(8, 2)));

            return new DateTime(asDate.Year, asDate.Month, asDate.Day, Convert.ToInt32(dateTime.Substring(10, 2)), Convert.ToInt32(dateTime.Substring(13, 2)), 0);
        }

        /// <summary>
        /// دریافت تاریخ های اول و آخر ماه
        /// </summary>
        /// <param name="month"></param>
        /// <returns></returns>
        public string[] GetBeginEndOfMonth(string month)
        {
            // MM/DD
            month = month.PadLeft(2, '0');
            var periods = new List<string>();
            var end = month.CompareTo("06") <= 0 ? "31" : month.CompareTo("12") == 0 ? "29" : "30";
            periods.Add(String.Format("{0}/{1}", month, "01"));
            periods.Add(String.Format("{0}/{1}", month, end));
            return periods.ToArray();
        }

        public Boolean vacationUseWorkCalendar()
        {
            return WebSetting.ReadWebKartSetting().vacationUseWorkCalendar == "1";
        }

        /// <summary>
        /// تغییر دادن نوع داده یک ستون در جدول
        /// </summary>
        /// <param name="table"></param>
        /// <param name="columnName"></param>
        /// <param name="newtType"></param>
        /// <see cref="http://stackoverflow.com/questions/1297456/how-can-i-change-the-type-of-a-datacolumn-in-a-datatable"/>
        public DataTable ChangeColumnDataType(DataTable table, string columnName, Type newtType)
        {
            if (!table.Columns.Contains(columnName))
                return table;
            if (table.Columns[columnName].DataType == newtType)
                return table;
            try
            {
                var tempColumn = new DataColumn("temporary", newtType);
                table.Columns.Add(tempColumn);
                foreach (DataRow row in table.Rows)
                {
                    try
                    {
                        row["temporary"] = Convert.ChangeType(row[columnName], newtType);
                    }
                    catch
                    { }
                }

                var position = table.Columns[columnName].Ordinal;
                table.Columns.Remove(columnName);
                tempColumn.ColumnName = columnName;
                table.Columns[columnName].SetOrdinal(position);

                return table;
            }
            catch (Exception)
            {
                return table;
            }
        }
        /// <summary>
        /// چک کردن تاریخ ورودی ها
        /// </summary>
        /// <param name="beginDate">تاریخ ابتدایی</param>
        /// <param name="endDate">تاریخ انتهایی</param>
        /// <param name="error">پیام خطا</param>
        /// <returns>اشتباه بودن</returns>
        public bool CheckDate(string beginDate, string endDate, out string error)
        {
            var flag = true;
            error = "";
            if (beginDate != "" && endDate != "")
            {
                if (BrirariaUtility.CheckInputDate(beginDate) && BrirariaUtility.CheckInputDate(endDate))
                {
                    int dateResult = BrirariaUtility.CompareDates(beginDate, endDate);
                    if (dateResult == 2)
                    {
                        error = BrirariaResourceManager.CompareDates;
                        flag = false;

                    }
                    else if (dateResult == 1)
                    {
                        flag = true;
                    }
                    else if (dateResult == 3)
                    {
                        error = BrirariaResourceManager.dateDifferenceMoreThanOneYear;
                        flag = false;

                    }
                }
                else
                {
                    error = BrirariaResourceManager.wrongDate;
                    flag = false;
                }
            }
            else
                flag = true;
            return flag;
        }
        public DataTable AddColumnToDataTable(DataTable table, string columnName, Type newtType)
        {
            if (table.Columns.Contains(columnName))
            {
                return table;
            }
            try
            {
                DataColumn tempColumn = new DataColumn(columnName, newtType);
                if (newtType == typeof(string)) tempColumn.DefaultValue = "-";
                if (newtType == typeof(int)) tempColumn.DefaultValue = 1;
                if (newtType == typeof(decimal)) tempColumn.DefaultValue = 0;
                table.Columns.Add(tempColumn);
                return table;
            }
            catch (Exception)
            {
                return table;
            }
        }
        /// <summary>
        /// بدست آوردن دوره برای تاریخ جاری یا سال را در صورت ماهیانه بودن
        /// </summary>
        /// <param name="theDate">تاریخ</param>
        public int GetCurrentPeriod(string theDate)
        {
            try
            {
                if (theDate.Length != 5
                    || Int32.Parse(theDate.Substring(0, 2)) > 12
                    || Int32.Parse(theDate.Substring(3, 2)) > 31)
                    return -1;
                StringBuilder sb = new StringBuilder();
                sb.Append("SELECT ");
                for (int i = 1; i <= 12; i++)
                {
                    sb.Append("Period" + i.ToString() +
                        "B, Period" + i.ToString() +
                        "E" + ((i != 12) ? ", " : " "));
                }
                sb.Append(" FROM SYSTEM");
                DataTable periods = BrirariaDbConnectionDAL.BrirariaExecuteReader
                    (sb.ToString()).Tables[0];

                int num = 0;
                for (int i = 1; i < 24; i += 2)
                {
                    var dd1 = LessThanOREqual(theDate.ToString(), periods.Rows[0][i].ToString());
                    var dd2 = LessThanOREqual(periods.Rows[0][i - 1].ToString(), theDate.ToString());
                    bool result = dd1 && dd2;
                    if (result)
                    {
                        num = (i + 1) / 2;
                        break;
                    }
                }

                if (num != 0)
                    return num;
                if (!LessThanOREqual(theDate.ToString(), periods.Rows[0][23].ToString()))
                {
                    if (theDate.ToString().Substring(0, 4) == periods.Rows[0][23].ToString().Substring(0, 4))
                    {
                        num = 1;
                    }
                    else
                        num = 12;
                }
                else if (theDate.ToString().Substring(0, 4) != periods.Rows[0][23].ToString().Substring(0, 4))
                    num = 1;
                else
                    num = 12;

                return num;
            }
            catch (Exception)
            {
                return -1;
            }
        }
    }
}
