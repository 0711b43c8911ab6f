/*
 * Passes message operations to the static MessageDAL. Every method that takes a personnel number
 * first normalizes it with Utility.CreateValidPerson, so the data layer receives the normalized
 * form. Sending and marking as read pass their arguments through untouched.
 */
using System.Data;
using WebKartLib.Infrastructure.DataAL;
using WebKartLib.Infrastructure.WebEntities;
using WinKartWebService.Infrastructure.Common;

namespace WebKartLib.Infrastructure.BusinessLL
{
    public class MessageBll
    {
        public DataSet GetInbox(string perno)
        {
            perno = Utility.CreateValidPerson(perno, false);
            return MessageDAL.GetInbox(perno);
        }

        public DataSet GetOutbox(string perno)
        {
            perno = Utility.CreateValidPerson(perno, false);
            return MessageDAL.GetOutbox(perno);
        }

        /// <summary>
        /// Unpacks the WebMessage fields in the order the data layer call takes them. The sender
        /// and recipient ids are passed without normalization.
        /// </summary>
        public bool NewMessage(WebEntities.WebEntities.WebMessage webMessage)
        {
            return MessageDAL.NewMessage(webMessage.fromid, webMessage.toid,
                                        webMessage.subject, webMessage.message
                                        , webMessage.isForced);
        }

        public bool MarkAsRead(int messageId)
        {
            return MessageDAL.MarkAsRead(messageId);
        }

        public DataSet GetForcedInbox(string perno)
        {
            perno = Utility.CreateValidPerson(perno, false);
            return MessageDAL.GetForcedInbox(perno);
        }

        /// <summary>
        /// Uses the same normalization as GetForcedInbox, but returns only the integer count from
        /// the data layer.
        /// </summary>
        public int GetForcedInboxCount(string perno)
        {
            perno = Utility.CreateValidPerson(perno, false);
            return MessageDAL.GetForcedInboxCount(perno);
        }

        public DataSet GetUnreadInbox(string perno)
        {
            perno = Utility.CreateValidPerson(perno, false);
            return MessageDAL.GetUnreadInbox(perno);
        }
    }
}
