namespace WebKartLib.Infrastructure.Model
{
    /// <summary>
    /// Status codes of a request page, with the values the leave and in/out pages use as literals.
    /// </summary>
    public enum Status
    {
        InProgress = 0,
        Rejected = 1,
        Approved = 2,
        Edited = 4,
        Return = 6,
        Registered = 9,
        Declined = 10,
        Returned = 11
    }

    /// <summary>
    /// Transfer flag of a request page: a new page is not yet transferred.
    /// </summary>
    public enum Istransfer
    {
        NoInProgress = 0
    }

    /// <summary>
    /// Hierarchy codes of the request pages (WebKart's mission request page uses 37).
    /// </summary>
    public enum Pages
    {
        Mission = 37
    }
}
