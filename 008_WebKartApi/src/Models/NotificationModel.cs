/*
 * Plain data holder for a notification's title, body and RequesterId string.
 */
namespace WebKartApi.Models
{
    public class NotificationModel
    {
        public string Title { get; set; }
        public string Body { get; set; }
        public string RequesterId { get; set; }
    }
}
