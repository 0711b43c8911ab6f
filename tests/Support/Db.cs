/*
 * Runs SQL against the main WinKart database for test setup and checks, opening a new connection
 * for each call. Values bind by position, so the i-th value becomes @pi (the second value is @p1).
 */
using System.Data;
using System.Data.SqlClient;
using Briraria.WebKart.Domain;

namespace WinKart.Tests
{
    /// <summary>Test data straight into the main database on the stand-in; @p0, @p1... take the values.</summary>
    static class Db
    {
        static SqlCommand Command(SqlConnection connection, string sql, object[] values)
        {
            var command = new SqlCommand(sql, connection);
            // AddWithValue infers each parameter's SQL type from its .NET value; a string becomes
            // nvarchar.
            for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
            return command;
        }

        public static void Execute(string sql, params object[] values)
        {
            using (SqlConnection connection = BrirariaDbConnection.WinkartSqlConnection())
            {
                connection.Open();
                Command(connection, sql, values).ExecuteNonQuery();
            }
        }

        public static DataTable Query(string sql, params object[] values)
        {
            var table = new DataTable();
            using (SqlConnection connection = BrirariaDbConnection.WinkartSqlConnection())
                new SqlDataAdapter(Command(connection, sql, values)).Fill(table);
            return table;
        }
    }
}
