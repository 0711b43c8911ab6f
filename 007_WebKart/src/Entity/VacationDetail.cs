namespace WebKart.Entity
{
    /// <summary>
    /// One approved leave as the print report shows it (vacationList puts it in Session["VacationDetail"]).
    /// </summary>
    public class VacationDetail
    {
        public string PersonnelName { get; set; }
        public string PageNumber { get; set; }
        public string VacationType { get; set; }
        public string LastChangeDate { get; set; }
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
