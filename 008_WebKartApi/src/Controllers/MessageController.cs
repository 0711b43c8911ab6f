/*
 * Exposes the inbox, outbox, forced and unread messages for a perno over HTTP, along with a
 * forced-message count, sending and mark-as-read. Each action delegates to a MessageBll created
 * for that request. Results are wrapped in ResponseResultWeb with a ResponseResultType. A null
 * data set from the business layer becomes NotExistAnyData rather than an error. On exception,
 * Message is the fixed text "failed" and the full exception text goes into RealMessage, whereas
 * GeoLocationController puts it in Message.
 */
using System;
using System.Net.Http;
using System.Web.Http;
using WebKartApi.Models;
using static WebKartApi.Models.Enum;
using WebKartLib.Infrastructure.BusinessLL;
using static WebKartLib.Infrastructure.WebEntities.WebEntities;
using static Briraria.WebKart.Domain.BrirariaLog;

namespace WebKartApi.Controllers
{
    public class MessageController: BaseApiController
    {
        /// <summary>
        /// Returns the inbox data set for perno. TotalRow is the row count of its first table, so a
        /// data set with no tables throws and is reported as Fail.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetInbox(string perno)
        {
            ResponseResultWeb<System.Data.DataSet> response =new ResponseResultWeb<System.Data.DataSet>();
            // MessageBll is created before the try in every action here, so an exception from its
            // constructor does not become a Fail response.
            MessageBll messageBll = new MessageBll();
            try
            {
                
                var messages = messageBll.GetInbox(perno);
                // A null result means there is nothing to return and gives NotExistAnyData. An
                // empty but non-null data set still counts as Ok.
                if (messages != null)
                {
                    response.ResponseResultType = ResponseResultType.Ok;
                    response.Values = messages;
                    response.TotalRow = messages.Tables[0].Rows.Count;
                }
                else
                {
                    response.ResponseResultType = ResponseResultType.NotExistAnyData;
                    response.Message = "NotExistAnyData";
                }
                return Json(response);
            }
            catch (Exception exception)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.Message = "failed";
                response.RealMessage = exception.ToString();
                return Json(response);
            }
        }
        /// <summary>
        /// Has the same shape as GetInbox, for sent messages, including TotalRow taken from the
        /// first table.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetOutbox(string perno)
        {
            ResponseResultWeb<System.Data.DataSet> response = new ResponseResultWeb<System.Data.DataSet>();
            MessageBll messageBll = new MessageBll();
            try
            {

                var messages = messageBll.GetOutbox(perno);
                if (messages != null)
                {
                    response.ResponseResultType = ResponseResultType.Ok;
                    response.Values = messages;
                    response.TotalRow = messages.Tables[0].Rows.Count;
                }
                else
                {
                    response.ResponseResultType = ResponseResultType.NotExistAnyData;
                    response.Message = "NotExistAnyData";
                }
                return Json(response);
            }
            catch (Exception exception)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.Message = "failed";
                response.RealMessage = exception.ToString();
                return Json(response);
            }
        }



        /// <summary>
        /// Returns forced messages for perno. Unlike the inbox and outbox, TotalRow is left unset,
        /// so clients get only the data set.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetForcedInbox(string perno)
        {
            ResponseResultWeb<System.Data.DataSet> response = new ResponseResultWeb<System.Data.DataSet>();
            MessageBll messageBll = new MessageBll();
            try
            {

                var messages = messageBll.GetForcedInbox(perno);
                if (messages != null)
                {
                    response.ResponseResultType = ResponseResultType.Ok;
                    response.Values = messages;
                }
                else
                {
                    response.ResponseResultType = ResponseResultType.NotExistAnyData;
                    response.Message = "NotExistAnyData";
                }
                return Json(response);
            }
            catch (Exception exception)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.Message = "failed";
                response.RealMessage = exception.ToString();
                return Json(response);
            }
        }
        /// <summary>
        /// Returns unread messages for perno, with the same null handling as GetForcedInbox and no
        /// TotalRow.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetUnreadInbox(string perno)
        {
            ResponseResultWeb<System.Data.DataSet> response = new ResponseResultWeb<System.Data.DataSet>();
            MessageBll messageBll = new MessageBll();
            try
            {

                var messages = messageBll.GetUnreadInbox(perno);
                if (messages != null)
                {
                    response.ResponseResultType = ResponseResultType.Ok;
                    response.Values = messages;
                }
                else
                {
                    response.ResponseResultType = ResponseResultType.NotExistAnyData;
                    response.Message = "NotExistAnyData";
                }
                return Json(response);
            }
            catch (Exception exception)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.Message = "failed";
                response.RealMessage = exception.ToString();
                return Json(response);
            }
        }


        /// <summary>
        /// Returns the business layer's count directly. There is no empty case, so any result, zero
        /// included, is Ok.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetForcedInboxCount(string perno)
        {
            ResponseResultWeb<int> response = new ResponseResultWeb<int>();
            MessageBll messageBll = new MessageBll();
            try
            {
                var messages = messageBll.GetForcedInboxCount(perno);
                response.ResponseResultType = ResponseResultType.Ok;
                response.Values = messages;
                return Json(response);
            }
            catch (Exception exception)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.Message = "failed";
                response.RealMessage = exception.ToString();
                return Json(response);
            }
        }

        /// <summary>
        /// Stores the posted WebMessage, and the boolean from the business layer selects Ok or
        /// Fail. Values stays at its default false in both cases, so the status is what signals
        /// success.
        /// </summary>
        [HttpPost]
        public IHttpActionResult NewMessage(WebMessage webMessage)
        {
            ResponseResultWeb<bool> response = new ResponseResultWeb<bool>();
            MessageBll messageBll = new MessageBll();
            try
            {
                if (messageBll.NewMessage(webMessage))
                {
                    response.ResponseResultType = ResponseResultType.Ok;
                }
                else
                {
                    response.ResponseResultType = ResponseResultType.Fail;
                    response.Message = "failed";
                }
                return Json(response);
            }
            catch (Exception exception)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.Message = "failed";
                response.RealMessage = exception.ToString();
                return Json(response);
            }
        }

        /// <summary>
        /// messageId is a simple type, so Web API binds it from the query string even on this POST
        /// action. A false result from the business layer gives Fail with the message "failed".
        /// </summary>
        [HttpPost]
        public IHttpActionResult MarkAsRead(int messageId)
        {
            ResponseResultWeb<bool> response = new ResponseResultWeb<bool>();
            MessageBll messageBll = new MessageBll();
            try
            {
                if (messageBll.MarkAsRead(messageId))
                {
                    response.ResponseResultType = ResponseResultType.Ok;
                }
                else
                {
                    response.ResponseResultType = ResponseResultType.Fail;
                    response.Message = "failed";
                }
                return Json(response);
            }
            catch (Exception exception)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.Message = "failed";
                response.RealMessage = exception.ToString();
                return Json(response);
            }
        }
    }
}
