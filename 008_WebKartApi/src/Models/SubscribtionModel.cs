/*
 * Stores a named Endpoint with P256dh and Auth strings, plus an Id and an EmployeeId. No
 * validation happens here.
 */
namespace WebKartApi.Models
{
    public class SubscribtionModel
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Endpoint { get; set; }
        public string P256dh { get; set; }
        public string Auth { get; set; }
        public string EmployeeId { get; set; }
    }
}
