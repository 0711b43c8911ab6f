/*
 * Wraps MessageClass for inbox, outbox, forced and unread lists, sending and marking as read.
 * Every member is static, so callers use the class without an instance, and no exceptions are
 * caught.
 */
using System.Data;
using Briraria.WebKart.Domain;

namespace WebKartLib.Infrastructure.DataAL
{
    public class MessageDAL
    {
        public static DataSet GetInbox(string perno)
        {
            return MessageClass.GetInbox(perno);
        }

        /// <summary>
        /// Turns the id returned by MessageClass.NewMessage into a flag. Any id above zero counts
        /// as sent, so 0 or a negative id gives false.
        /// </summary>
        public static bool NewMessage(string fromId, string toId, string subject, string message, bool isForced)
        {
            var id = MessageClass.NewMessage(fromId, toId, subject, message, isForced);
            return id > 0;
        }

        internal static DataSet GetOutbox(string perno)
        {
            return MessageClass.GetOutbox(perno);
        }

        internal static bool MarkAsRead(int messageId)
        {
            return MessageClass.MarkAsRead(messageId);
        }

        internal static DataSet GetForcedInbox(string perno)
        {
            return MessageClass.GetForcedInbox(perno);
        }

        internal static int GetForcedInboxCount(string perno)
        {
            return MessageClass.GetForcedInboxCount(perno);
        }

        internal static DataSet GetUnreadInbox(string perno)
        {
            return MessageClass.GetUnreadInbox(perno);
        }
    }
}
