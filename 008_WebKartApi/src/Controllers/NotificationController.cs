/*
 * Web API actions that store browser push subscriptions per employee number, list them, and send
 * Web Push messages about requests. Both send actions follow the same path. They check and pass
 * the employee number through Utility.CreateValidPerson, then look up a display name. Next they
 * load the target's subscription rows from Notification and build a NotificationModel whose title
 * is put together from switch fragments. Finally they post that model as JSON to each stored
 * endpoint, using VAPID keys read from AppSettings. Every outcome goes back through Json as a
 * ResponseResultWeb, so failures are reported in the payload rather than as HTTP error codes.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using WebKartApi.Models;
using static WebKartApi.Models.Enum;
using Briraria.WebKart.Domain;
using WinKartWebService.Infrastructure.Common;
using WebPush;
using Newtonsoft.Json;

namespace WebKartApi.Controllers
{
    public class NotificationController : BaseApiController
    {
        [HttpPost]
        public IHttpActionResult AddSubscription(SubscribtionModel model)
        {
            var result = new ResponseResultWeb<string>();

            try
            {
                // A null or empty EmployeeId returns Fail at once, with the reason in Values,
                // before anything is stored.
                if (string.IsNullOrEmpty(model.EmployeeId))
                    return Json(new ResponseResultWeb<string> { ResponseResultType = ResponseResultType.Fail, Values = "perno is empty" });


                Notification notification = new Notification();
                // Trim is applied only here, after the emptiness check. An id made only of spaces
                // therefore passes the check and reaches AddSubscribtion as an empty string.
                result.Values =notification.AddSubscribtion(model.Name, model.Endpoint, model.P256dh, model.Auth, model.EmployeeId.Trim());

                // The result is Ok only when the returned text equals "Success" exactly, using an
                // ordinal, case-sensitive match. Any other text stays in Values as the reason, so
                // a returned "success" still yields Fail.
                if (result.Values=="Success")
                    result.ResponseResultType = ResponseResultType.Ok;
                else
                    result.ResponseResultType = ResponseResultType.Fail;


            }
            catch (Exception ex)
            {
                result.ResponseResultType = ResponseResultType.Fail;
                result.Message = ex.Message;
            }

            return Json(result);
        }


        [HttpGet]
        public IHttpActionResult GetSubscriptions(string perno)
        {
            var result = new ResponseResultWeb<System.Data.DataTable>();

            try
            {
                Notification notification = new Notification();
                perno= string.IsNullOrEmpty(perno) ? "" : perno;
                result.Values = notification.GetSubscribtopns(perno).Tables[0];
                result.ResponseResultType = ResponseResultType.Ok;


            }
            catch (Exception ex)
            {
                result.ResponseResultType = ResponseResultType.Fail;
                result.Message = ex.Message;
            }

            return Json(result);
        }


        [HttpPost]
        public IHttpActionResult SendNotification(string senderPerno, string recieverPerno, BrirariaUtility.requestTypeEnum RequestType, RequestState requestState, string date,string time)
        {
            var result = new ResponseResultWeb<string>();
            try
            {
                Notification notification = new Notification();
                // Only the receiver number is required. It is used as given, while the sender
                // number goes through Utility.CreateValidPerson first.
                if (string.IsNullOrEmpty(recieverPerno))
                    return Json(new ResponseResultWeb<string> { ResponseResultType = ResponseResultType.Fail, Values = "Reciever is empty" });

                senderPerno = Utility.CreateValidPerson(senderPerno);

                // The sender's full name is only used in the body text below.
                var senderName = Personels.PesonnelFullName(senderPerno);
                var subscriptions = notification.GetSubscribtopns(recieverPerno);
                // With no stored subscriptions nothing can be sent, so the action returns Fail and
                // names the receiver in Values.
                if (subscriptions.Tables[0].Rows.Count == 0)
                {
                    return Json(new ResponseResultWeb<string> { ResponseResultType = ResponseResultType.Fail, Values = $"no Subcribtions found for {recieverPerno}" });
             
                }
                var notificationModel = new NotificationModel();
                switch (requestState)
                {
                    case RequestState.Return:
                        notificationModel.Title = " برگشت درخواست";
                        break;
                    case RequestState.Reject:
                        notificationModel.Title = " رد درخواست";
                        break;
                    case RequestState.Approve:
                        notificationModel.Title = " تایید درخواست";
                        break;
                    case RequestState.Delete:
                        notificationModel.Title = " حذف درخواست";
                        break;
                }

                switch (RequestType)
                {
                    case BrirariaUtility.requestTypeEnum.ExtraWork:
                        notificationModel.Title += " اضافه کار ";
                        break;
                    case BrirariaUtility.requestTypeEnum.IO:
                        notificationModel.Title += " ورود و خروج ";
                        break;
                    case BrirariaUtility.requestTypeEnum.Mission:
                        notificationModel.Title += " ماموریت ";
                        break;
                    case BrirariaUtility.requestTypeEnum.Vacation:
                        notificationModel.Title += " مرخصی ";
                        break;
                }
               
                // date and time are inserted verbatim, with no parsing or formatting here.
                notificationModel.Body = $"توسط {senderName} در تاریخ {date} و ساعت {time}";
                // RequesterId carries the sender number as returned by CreateValidPerson, not as
                // it was received.
                notificationModel.RequesterId = senderPerno;

                // Each row must provide EndPoint, P256dh and Auth columns. A new WebPushClient is
                // created and configured for every row. An exception for one subscription is
                // swallowed so the remaining endpoints still get the message. As a result the
                // action returns Ok whenever the loop completes, even if every send threw.
                foreach (System.Data.DataRow item in subscriptions.Tables[0].Rows)
                {
                    try
                    {
                        var pushSubscription = new PushSubscription(item["EndPoint"].ToString(), item["P256dh"].ToString(), item["Auth"].ToString());

                        var webPushClient = new WebPushClient();
                        webPushClient.SetVapidDetails("mailto:push@notify.example", System.Configuration.ConfigurationManager.AppSettings["VapidPublicKey"], System.Configuration.ConfigurationManager.AppSettings["VapidPrivateKey"]);

                        webPushClient.SendNotification(pushSubscription, JsonConvert.SerializeObject(notificationModel));
                    }
                    catch (Exception)
                    {
                    }
                }

            }
            catch (Exception e)
            {
                // Errors outside the per-subscription loop return Fail with the exception message.
                // These include the name lookup, the subscription query and a missing table.
                return Json(new ResponseResultWeb<string> { ResponseResultType = ResponseResultType.Fail, Message = e.Message });
            }

            return Json(new ResponseResultWeb<string> { ResponseResultType = ResponseResultType.Ok, Values = $"success " });
        }

        [HttpPost]
        public IHttpActionResult SendNotificationForManager(string personelPerno, int code, BrirariaUtility.requestTypeEnum RequestType, string date, string time)
        {
            var result = new ResponseResultWeb<string>();
            try
            {
                Notification notification = new Notification();
                if (string.IsNullOrEmpty(personelPerno))
                    return Json(new ResponseResultWeb<string> { ResponseResultType = ResponseResultType.Fail, Values = "personelPerno is empty" });

                personelPerno = Utility.CreateValidPerson(personelPerno);

                var personelName = Personels.PesonnelFullName(personelPerno);
                var manager = notification.FindManager(personelPerno, RequestType, code);
                if (string.IsNullOrEmpty(manager))
                {
                    return Json(new ResponseResultWeb<string> { ResponseResultType = ResponseResultType.Fail, Values = $"manager not Found" });
                }
                // The manager number is passed through CreateValidPerson before the subscription
                // lookup, unlike the receiver in SendNotification.
                manager = Utility.CreateValidPerson(manager);
               var subscriptions = notification.GetSubscribtopns(manager);
                if (subscriptions.Tables[0].Rows.Count==0)
                {
                    return Json(new ResponseResultWeb<string> { ResponseResultType = ResponseResultType.Fail, Values = $"no Subcribtions found for manager with perno = {manager}" });
                }
                var notificationModel = new NotificationModel();
                // The title starts with a fixed prefix and the type fragment is appended to it, so
                // an unmatched type leaves only the prefix.
                notificationModel.Title = "درخواست ";
                switch (RequestType)
                {
                    case BrirariaUtility.requestTypeEnum.ExtraWork:
                        notificationModel.Title += " اضافه کار ";
                        break;
                    case BrirariaUtility.requestTypeEnum.IO:
                        notificationModel.Title += " ورود و خروج ";
                        break;
                    case BrirariaUtility.requestTypeEnum.Mission:
                        notificationModel.Title += " ماموریت ";
                        break;
                    case BrirariaUtility.requestTypeEnum.Vacation:
                        notificationModel.Title += " مرخصی ";
                        break;
                }

                // Same body layout as in SendNotification, with a trailing verb that marks the
                // request as registered.
                notificationModel.Body = $"توسط {personelName} در تاریخ {date} و ساعت {time} ثبت شد";
                notificationModel.RequesterId = personelPerno;

                // Same loop as in SendNotification. A failing endpoint is skipped, and Ok is
                // returned once the loop completes.
                foreach (System.Data.DataRow item in subscriptions.Tables[0].Rows)
                {
                    try
                    {
                        var pushSubscription = new PushSubscription(item["EndPoint"].ToString(), item["P256dh"].ToString(), item["Auth"].ToString());

                        var webPushClient = new WebPushClient();
                        webPushClient.SetVapidDetails("mailto:push@notify.example", System.Configuration.ConfigurationManager.AppSettings["VapidPublicKey"], System.Configuration.ConfigurationManager.AppSettings["VapidPrivateKey"]);

                        webPushClient.SendNotification(pushSubscription, JsonConvert.SerializeObject(notificationModel));
                    }
                    catch (Exception)
                    {
                    }
                }

            }
            catch (Exception e)
            {
                return Json(new ResponseResultWeb<string> { ResponseResultType = ResponseResultType.Fail, Message = e.Message });
            }

            return Json(new ResponseResultWeb<string> { ResponseResultType = ResponseResultType.Ok, Values = $"success " });
        }
    }

}
