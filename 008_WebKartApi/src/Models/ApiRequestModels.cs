/*
 * Shapes of the JSON bodies the API's POST actions bind, plus the Active Directory sign-in answer.
 * ApiRequest carries a manager's decision on one page, and ApiExtraWorkRequest and ApiInOutRequest
 * add what those kinds need.
 */
namespace WebKartApi.Models
{
    /// <summary>
    /// Request bodies of the API's POST actions, shaped by the controllers that read them.
    /// </summary>
    public class ApiLogin
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }

    public class ActiveDirectoryResponse
    {
        /// <summary>
        /// With the default JSON formatter the answer carries the lower-case names "perno" and
        /// "token" as written.
        /// </summary>
        public string perno { get; set; }
        public string token { get; set; }
    }

    /// <summary>
    /// One page of a manager's batch: which page, by whom, and what to do with it.
    /// </summary>
    public class ApiRequest
    {
        /// <summary>
        /// Page, manager and year stay strings, so clients may send them as text.
        /// </summary>
        public string PageNo { get; set; }
        public string AdminPerno { get; set; }
        public string Year { get; set; }
        public string ReasonOfAdmin { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// The enum sits beside the free-text Status; the two are separate fields.
        /// </summary>
        public Enum.RequestState RequestState { get; set; }
    }

    public class ApiExtraWorkRequest : ApiRequest
    {
        public bool IsSpecificEw { get; set; }
        public string Perno { get; set; }
    }

    public class ApiInOutRequest : ApiRequest
    {
        /// <summary>
        /// Date, Time and InOutType, with the base Year, match the extra arguments
        /// IODAL.ApproveInOut takes.
        /// </summary>
        public string Date { get; set; }
        public string Time { get; set; }
        public string InOutType { get; set; }
    }

    public class ApiAddVacation
    {
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string BeginTime { get; set; }
        public string EndTime { get; set; }
        public string PersonnelNo { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// VacationType is a number while the page and personnel numbers are strings.
        /// </summary>
        public int VacationType { get; set; }
        public string PageNo { get; set; }
    }

    public class ApiAddMission
    {
        public string Perno { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string BeginTime { get; set; }
        public string EndTime { get; set; }
        public string Place { get; set; }
        public string CityCode { get; set; }
        public string Description { get; set; }
        public int MissionType { get; set; }
        public string PageNo { get; set; }
    }

    public class ApiAddInOut
    {
        public string Perno { get; set; }
        public string InDate { get; set; }
        public string InTime { get; set; }
        public string ClockValue { get; set; }
        public string Description { get; set; }
        public string IoKind { get; set; }
        public string Id { get; set; }
        /// <summary>
        /// IODAL.AddIoWithLocation parses lon and lat with the invariant culture, so "51.42" works
        /// and "51,42" throws.
        /// </summary>
        public string lon { get; set; }
        public string lat { get; set; }
        /// <summary>
        /// The picture arrives as a string, while AddIoWithLocation takes bytes, so it must be
        /// converted on the way.
        /// </summary>
        public string Image { get; set; }
    }

    public class ApiAddIoInfo
    {
        public string BeginDate { get; set; }
        public string BeginTime { get; set; }
        public string EndDate { get; set; }
        public string EndTime { get; set; }
        public string Descript { get; set; }
        public string Perno { get; set; }
    }

    /// <summary>
    /// Lower-case property names are bound and sent as written.
    /// </summary>
    public class ApiPermission
    {
        public string perno { get; set; }
        public string permission { get; set; }
        public string name { get; set; }
        public string id { get; set; }
    }
}

namespace WebKartApi
{
    /// <summary>
    /// Body of the test action PostA; the action reads nothing from it.
    /// </summary>
    public class TestS
    {
    }
}
