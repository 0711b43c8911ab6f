/*
 * Stores and reads user-to-user messages in the Message table by building SQL text and running it
 * through BrirariaDbConnection, with the database name taken from
 * CreatedConnectionSting().WinKartDBname. NewMessage writes a row and maps the admin's literal
 * label to the fixed id 'brirariaWebKartAdmin'. The read methods union two branches: person-sent
 * rows joined to Person for a name, and admin rows labelled with that same literal. A message sent
 * to the admin label therefore shows up in the admin branch of GetOutbox, and admin messages show
 * up in the admin branch of the inbox queries. Each method turns any database failure into 0,
 * false or null instead of throwing.
 */
using System;
using System.Data;
using System.Text;

namespace Briraria.WebKart.Domain
{
    public static class MessageClass
    {
        /// <summary>
        /// Doubles every single quote so a value stays inside its quoted SQL literal, for example
        /// O'Neil becomes O''Neil; null passes through as null.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public static int NewMessage(string fromId, string toId, string subject, string message, bool isForced)
        {
            // The admin label is swapped for the stored id, and admin-bound messages are never
            // marked forced; other recipients go through ConevertFarsiNumberToLatin first.
            if (toId == "مدیر وب کارت")
            {
                toId = "brirariaWebKartAdmin";
                isForced = false;
            }
            else
                toId = BrirariaUtility.ConevertFarsiNumberToLatin(toId);

            StringBuilder sqlTxt = new StringBuilder();
            sqlTxt.AppendFormat("INSERT INTO {0}..Message\n", BrirariaDbConnection.CreatedConnectionSting().WinKartDBname);
            sqlTxt.Append("                      (FromId, ToId, Subject, Message, SentDate, IsForced, ReadDate)\n");
            // Format slots are out of argument order: {5} and {6} join element 3 of TodayDate()
            // and element 2 of TimeNow() with a space into SentDate, and {4} writes IsForced as 1
            // or 0. Subject and message use N'' literals so they are stored as Unicode.
            sqlTxt.AppendFormat("VALUES     ('{0}', '{1}', N'{2}', N'{3}', '{5} {6}', {4}, Null)\n",
                SqlEscape(fromId), SqlEscape(toId), SqlEscape(subject), SqlEscape(message), isForced ? 1 : 0, BrirariaUtility.TodayDate()[3], BrirariaUtility.TimeNow()[2]);
            // The same batch returns the new row's identity, so the insert and the id lookup
            // happen in one round trip.
            sqlTxt.Append("SELECT     Scope_Identity() AS MessageId");
            try
            {
                return Convert.ToInt32(BrirariaDbConnection.BrirariaExecuteScalar(sqlTxt.ToString()));
            }
            catch
            {
                // Zero stands for failure, including a null scalar that Convert.ToInt32 rejects,
                // so callers must treat 0 as "not sent".
                return 0;
            }
        }

        public static bool MarkAsRead(int messageId)
        {
            StringBuilder sqlTxt = new StringBuilder();
            sqlTxt.AppendFormat("UPDATE    {0}..Message\n", BrirariaDbConnection.CreatedConnectionSting().WinKartDBname);
            // Overwrites ReadDate even if it is already set, so a second call moves the read time
            // forward.
            sqlTxt.AppendFormat("SET              ReadDate = '{0} {1}'\n", BrirariaUtility.TodayDate()[3], BrirariaUtility.TimeNow()[2]);
            sqlTxt.AppendFormat("WHERE     (MessageId = {0})\n", messageId);

            try
            {
                BrirariaDbConnection.BrirariaExecuteNonQuery(sqlTxt.ToString());
                // The affected-row count is not checked, so an id that matches no row still
                // returns true.
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static DataSet GetInbox(string perno)
        {
            StringBuilder sqlTxt = new StringBuilder();
            // The sender name is built as trimmed LASTNAME, the separator literal, then trimmed
            // FIRSTNAME. The inner join drops messages whose FromId has no Person row, so those
            // appear only if the admin branch picks them up.
            sqlTxt.Append("SELECT     m.MessageId, m.FromId, m.ToId, m.Subject, m.Message, m.SentDate, m.ReadDate, m.IsForced, LTRIM(RTRIM(p.LASTNAME)) + N'، ' + LTRIM(RTRIM(p.FIRSTNAME)) \n");
            sqlTxt.Append("                      AS Sender\n");
            sqlTxt.AppendFormat("FROM         {0}..Message AS m INNER JOIN\n", BrirariaDbConnection.CreatedConnectionSting().WinKartDBname);
            sqlTxt.AppendFormat("                      {0}..Person AS p ON LTRIM(RTRIM(m.FromId)) = LTRIM(RTRIM(p.PERNO))\n", BrirariaDbConnection.CreatedConnectionSting().WinKartDBname);
            // perno.Trim() runs before the try block, so a null perno throws instead of returning
            // null; both sides of the comparison are trimmed, so padded ids still match.
            sqlTxt.AppendFormat("WHERE     (LTRIM(RTRIM(ToId)) = '{0}')", SqlEscape(perno.Trim()));

            // UNION, not UNION ALL, so a row that is identical in both branches is returned once.
            sqlTxt.Append("UNION\n");

            sqlTxt.Append("SELECT     MessageId, FromId, ToId, Subject, Message, SentDate, ReadDate, IsForced, \n");
            sqlTxt.Append("                      N'مدیر وب کارت' AS Sender\n");
            sqlTxt.AppendFormat("FROM         {0}..Message\n", BrirariaDbConnection.CreatedConnectionSting().WinKartDBname);
            sqlTxt.AppendFormat("WHERE     (FromId = 'brirariaWebKartAdmin') AND (LTRIM(RTRIM(ToId)) = '{0}')", SqlEscape(perno.Trim()));
            
            try
            {
                // Rows pass through BrirariaUtility.ToFarsi before returning, and any query error
                // yields null instead of an empty DataSet.
                return BrirariaUtility.ToFarsi(BrirariaDbConnection.BrirariaExecuteReader(sqlTxt.ToString()));
            }
            catch
            {
                return null;
            }
        }

        public static DataSet GetForcedInbox(string perno)
        {
            StringBuilder sqlTxt = new StringBuilder();
            sqlTxt.Append("SELECT     m.MessageId, m.FromId, m.ToId, m.Subject, m.Message, m.SentDate, m.ReadDate, m.IsForced, LTRIM(RTRIM(p.LASTNAME)) + N'، ' + LTRIM(RTRIM(p.FIRSTNAME)) \n");
            sqlTxt.Append("                      AS Sender\n");
            sqlTxt.AppendFormat("FROM         {0}..Message AS m INNER JOIN\n", BrirariaDbConnection.CreatedConnectionSting().WinKartDBname);
            sqlTxt.AppendFormat("                      {0}..Person AS p ON LTRIM(RTRIM(m.FromId)) = LTRIM(RTRIM(p.PERNO))\n", BrirariaDbConnection.CreatedConnectionSting().WinKartDBname);
            // Only forced messages that have no ReadDate are returned, so calling MarkAsRead on
            // one removes it from this list.
            sqlTxt.AppendFormat("WHERE     (LTRIM(RTRIM(ToId)) = '{0}') AND (m.IsForced = 1) AND (m.ReadDate IS NULL)", SqlEscape(perno.Trim()));

            sqlTxt.Append("UNION\n");

            sqlTxt.Append("SELECT     MessageId, FromId, ToId, Subject, Message, SentDate, ReadDate, IsForced, \n");
            sqlTxt.Append("                      N'مدیر وب کارت' AS Sender\n");
            sqlTxt.AppendFormat("FROM         {0}..Message\n", BrirariaDbConnection.CreatedConnectionSting().WinKartDBname);
            sqlTxt.AppendFormat("WHERE     (FromId = 'brirariaWebKartAdmin') AND (LTRIM(RTRIM(ToId)) = '{0}') AND (IsForced = 1) AND (ReadDate IS NULL)", SqlEscape(perno.Trim()));

            try
            {
                return BrirariaUtility.ToFarsi(BrirariaDbConnection.BrirariaExecuteReader(sqlTxt.ToString()));
            }
            catch
            {
                return null;
            }
        }

        public static int GetForcedInboxCount(string perno)
        {
            StringBuilder sqlTxt = new StringBuilder();
            // Counts over the same two branches as GetForcedInbox, keyed on MessageId. For
            // example, two unread forced messages from people plus one from the admin gives 3, and
            // UNION makes an id found in both branches count once.
            sqlTxt.Append("SELECT     COUNT(MessageId) AS C\n");
            sqlTxt.Append("FROM         (SELECT     m.MessageId\n");
            sqlTxt.AppendFormat("                        FROM         {0}..Message AS m INNER JOIN\n", BrirariaDbConnection.CreatedConnectionSting().WinKartDBname);
            // The Person join is kept even though no Person column is selected, so messages from
            // senders without a Person row are not counted in this branch.
            sqlTxt.Append("                                              " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..Person AS p ON LTRIM(RTRIM(m.FromId)) = LTRIM(RTRIM(p.PERNO))\n");
            sqlTxt.AppendFormat("                        WHERE     (LTRIM(RTRIM(m.ToId)) = '{0}') AND (m.IsForced = 1) AND (m.ReadDate IS NULL)\n", SqlEscape(perno.Trim()));
            sqlTxt.Append("                        UNION\n");
            sqlTxt.Append("                        SELECT     MessageId\n");
            sqlTxt.AppendFormat("                        FROM         {0}..Message AS m\n", BrirariaDbConnection.CreatedConnectionSting().WinKartDBname);
            sqlTxt.AppendFormat("                        WHERE     (FromId = 'brirariaWebKartAdmin') AND (LTRIM(RTRIM(ToId)) = '{0}') AND (IsForced = 1) AND (ReadDate IS NULL)) AS dv", SqlEscape(perno.Trim()));

            try
            {
                return Convert.ToInt32(BrirariaDbConnection.BrirariaExecuteScalar(sqlTxt.ToString()));
            }
            catch
            {
                // A failed query reads as zero pending forced messages.
                return 0;
            }
        }

        public static DataSet GetUnreadInbox(string perno)
        {
            StringBuilder sqlTxt = new StringBuilder();
            // Only Subject and SentDate are selected, so UNION merges unread messages that share
            // both values. Two messages with the same subject sent at the same stored time come
            // back as one row.
            sqlTxt.Append("SELECT     m.Subject, m.SentDate\n");
            sqlTxt.AppendFormat("FROM         {0}..Message AS m INNER JOIN\n", BrirariaDbConnection.CreatedConnectionSting().WinKartDBname);
            sqlTxt.AppendFormat("                      {0}..Person AS p ON LTRIM(RTRIM(m.FromId)) = LTRIM(RTRIM(p.PERNO))\n", BrirariaDbConnection.CreatedConnectionSting().WinKartDBname);
            // Unlike the forced queries, IsForced is not filtered, so every unread message counts.
            sqlTxt.AppendFormat("WHERE     (LTRIM(RTRIM(ToId)) = '{0}') AND (ReadDate IS NULL)", SqlEscape(perno.Trim()));

            sqlTxt.Append("UNION\n");

            sqlTxt.Append("SELECT     Subject, SentDate\n");
            sqlTxt.AppendFormat("FROM         {0}..Message\n", BrirariaDbConnection.CreatedConnectionSting().WinKartDBname);
            sqlTxt.AppendFormat("WHERE     (FromId = 'brirariaWebKartAdmin') AND (LTRIM(RTRIM(ToId)) = '{0}') AND (ReadDate IS NULL)", SqlEscape(perno.Trim()));
            
            try
            {
                return BrirariaUtility.ToFarsi(BrirariaDbConnection.BrirariaExecuteReader(sqlTxt.ToString()));
            }
            catch
            {
                return null;
            }
        }

        public static DataSet GetOutbox(string perno)
        {
            StringBuilder sqlTxt = new StringBuilder();
            // Mirrors GetInbox but joins Person on ToId, so the name shown is the recipient's and
            // rows whose ToId has no Person row are left out of this branch.
            sqlTxt.Append("SELECT     m.MessageId, m.ToId, m.Subject, m.Message, m.SentDate, m.ReadDate, m.IsForced, LTRIM(RTRIM(p.LASTNAME)) + N'، ' + LTRIM(RTRIM(p.FIRSTNAME)) AS Recipient\n");
            sqlTxt.AppendFormat("FROM         {0}..Message AS m INNER JOIN\n", BrirariaDbConnection.CreatedConnectionSting().WinKartDBname);
            sqlTxt.AppendFormat("                      {0}..Person AS p ON LTRIM(RTRIM(m.ToId)) = LTRIM(RTRIM(p.PERNO))\n", BrirariaDbConnection.CreatedConnectionSting().WinKartDBname);
            sqlTxt.AppendFormat("WHERE     (LTRIM(RTRIM(FromId)) = '{0}')", SqlEscape(perno.Trim()));
            
            sqlTxt.Append("UNION\n");

            sqlTxt.Append("SELECT     MessageId, ToId, Subject, Message, SentDate, ReadDate, IsForced, N'مدیر وب کارت' AS Recipient\n");
            sqlTxt.AppendFormat("FROM         {0}..Message\n", BrirariaDbConnection.CreatedConnectionSting().WinKartDBname);
            // Picks up messages this user sent to the admin id, which NewMessage stores when the
            // admin label is chosen as recipient.
            sqlTxt.AppendFormat("WHERE     (ToId = 'brirariaWebKartAdmin') AND (LTRIM(RTRIM(FromId)) = '{0}')", SqlEscape(perno.Trim()));
            
            try
            {
                return BrirariaUtility.ToFarsi(BrirariaDbConnection.BrirariaExecuteReader(sqlTxt.ToString()));
            }
            catch
            {
                return null;
            }
        }
    }
}
