/*
 * Small static helpers for report generation: a BinaryFormatter round-trip through a MemoryStream,
 * SQL Server lookups for a period's date range and for whether a database or user table exists,
 * and fixed month/day bounds for a month number. Each SQL helper opens its own connection from the
 * given connection string and closes it before returning, so callers share no state and need no
 * call order.
 */
using System.Linq;
using System.Data.SqlClient;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace BRIRARIA.ReportGenerator.WinKart
{
    public class RepGenHelper
    {
        public static MemoryStream SerializeToStream(object objectType)
        {
            var stream = new MemoryStream();
            var formatter = new BinaryFormatter();
            formatter.Serialize(stream, objectType);
            // The stream is returned with its position at the end of the written data, which
            // DeserializeFromStream relies on rewinding.
            return stream;
        }

        public static object DeserializeFromStream(MemoryStream stream)
        {
            var formatter = new BinaryFormatter();
            // Rewinding is required because a stream straight from SerializeToStream sits at its
            // end, where Deserialize would find nothing to read.
            stream.Seek(0, SeekOrigin.Begin);
            return formatter.Deserialize(stream);
        }

        public static void GetDatesFromPeriod(string connectionString, string winkartDbName, short period, out string beginDate, out string endDate)
        {
            beginDate = string.Empty;
            endDate = string.Empty;
            var connection = new SqlConnection()
            {
                ConnectionString = connectionString
            };
            connection.Open();
            // winkartDbName is prepended with no separator, so it must already carry its own
            // qualifier and trailing dot for the text to name a table.
            var command = new SqlCommand("Select * from " + winkartDbName + "[system]", connection);
            var reader = command.ExecuteReader();
            // Only the first row is read; if there are none, both outputs keep their empty-string
            // defaults.
            if (reader.Read())
            {
                // Column names are built from the period number, so period 3 reads Period3B and
                // Period3E.
                beginDate = reader["Period" + period.ToString() + "B"].ToString();
                endDate = reader["Period" + period.ToString() + "E"].ToString();
            }
            connection.Close();
        }

        public static bool ExistDbName(string connectionString, string dbName)
        {
            var connection = new SqlConnection()
            {
                ConnectionString = connectionString
            };
            bool result = false;
            connection.Open();
            // Both sides are trimmed, so padding in the stored or supplied name does not affect
            // the match.
            var command = new SqlCommand("Select [Name] from master..sysdatabases Where LTrim(RTrim([Name])) = LTrim(RTrim(@dbName))", connection);
            // A null name is sent as an empty string so the parameter always has a value.
            command.Parameters.AddWithValue("@dbName", (object)dbName ?? string.Empty);
            var reader = command.ExecuteReader();
            // Any returned row counts as existence; the row's contents are not read.
            if (reader.HasRows)
            {
                result = true;
            }
            connection.Close();
            return result;
        }

        public static bool ExistTableName(string connectionString, string tableName, string fullDbName)
        {
            var connection = new SqlConnection()
            {
                ConnectionString = connectionString
            };
            bool result = false;
            connection.Open();
            // fullDbName is placed directly before sysobjects, so it must end with its own
            // qualifier, and xtype 'U' limits matches to user tables.
            var command = new SqlCommand(string.Format("Select [Name] from {0}sysobjects Where xtype = 'U' and LTrim(RTrim([Name])) = LTrim(RTrim(@tableName))", fullDbName), connection);
            command.Parameters.AddWithValue("@tableName", (object)tableName ?? string.Empty);
            var reader = command.ExecuteReader();
            if (reader.HasRows)
            {
                result = true;
            }
            connection.Close();
            return result;
        }

        public static void GetDatesFromMonth(short month, out string beginDate, out string endDate,int curYear)
        {
            // Results are "MM/DD" strings without a year; the first six months end on day 31,
            // months 7 to 11 on day 30.
            switch (month)
            {
                case 1:
                    beginDate = "01/01";
                    endDate = "01/31";
                    break;
                case 2:
                    beginDate = "02/01";
                    endDate = "02/31";
                    break;
                case 3:
                    beginDate = "03/01";
                    endDate = "03/31";
                    break;
                case 4:
                    beginDate = "04/01";
                    endDate = "04/31";
                    break;
                case 5:
                    beginDate = "05/01";
                    endDate = "05/31";
                    break;
                case 6:
                    beginDate = "06/01";
                    endDate = "06/31";
                    break;
                case 7:
                    beginDate = "07/01";
                    endDate = "07/30";
                    break;
                case 8:
                    beginDate = "08/01";
                    endDate = "08/30";
                    break;
                case 9:
                    beginDate = "09/01";
                    endDate = "09/30";
                    break;
                case 10:
                    beginDate = "10/01";
                    endDate = "10/30";
                    break;
                case 11:
                    beginDate = "11/01";
                    endDate = "11/30";
                    break;
                case 12:
                    beginDate = "12/01";
                    var pCalendar = new System.Globalization.PersianCalendar();
                    // curYear is passed to PersianCalendar.IsLeapYear, so it is read as a Persian
                    // year; a leap year gives "12/30", otherwise "12/29".
                    endDate = pCalendar.IsLeapYear(curYear) ? "12/30" : "12/29";
                    break;
                default:
                    // Any month outside 1 to 12, including 0, yields empty strings for both
                    // bounds.
                    beginDate = string.Empty;
                    endDate = string.Empty;
                    break;
            }
        }
    }
}
