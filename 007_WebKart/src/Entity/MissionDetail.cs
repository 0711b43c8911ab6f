namespace WebKart.Entity
{
    /// <summary>
    /// One approved mission as the print report shows it (missionList puts it in Session["MissionDetail"]).
    /// </summary>
    public class MissionDetail
    {
        public string PersonnelName { get; set; }
        public string PageNumber { get; set; }
        public string MissionType { get; set; }
        public string LastChangeDate { get; set; }
        public string City { get; set; }
        public string Location { get; set; }
        public string Status { get; set; }
        public string Description { get; set; }
        public string ApprovedBy { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string BeginTime { get; set; }
        public string EndTime { get; set; }
        public string UserDescription { get; set; }
    }
}
