/*
 * Business-layer wrapper whose static methods pass each request straight to the matching
 * data-layer WorkGroup method and return its DataSet, adding no checks or caching.
 */
namespace WinKartWebService.Infrastructure.BAL
{
    public class WorkGroup
    {
        /// <summary>
        /// This method returns a list of all available WorkGroups.
        /// </summary>
        public static global::System.Data.DataSet GetWorkGroups()
        {
            return WinKartWebService.Infrastructure.DAL.WorkGroup.GetAllWorkGroup();
        }

        public static global::System.Data.DataSet GetPatterns()
        {
            return WinKartWebService.Infrastructure.DAL.WorkGroup.GetAllPattern();
        }

        /// <summary>
        /// The workGroup argument is forwarded as is, so null or empty values reach the data layer
        /// unchecked.
        /// </summary>
        public static global::System.Data.DataSet Get(string workGroup)
        {
            return WinKartWebService.Infrastructure.DAL.WorkGroup.Get(workGroup);
        }
    }
}
