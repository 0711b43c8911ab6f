/*
 * Plain data holder for one pattern detail entry: an integer page kind, page code and status with
 * an empty constructor.
 */
#region using


#endregion

namespace Briraria.WebKart.Domain
{
    public class PatternDetail
    {
        #region Properties
        public int pageKind { get; set; }
        public int pageCode { get; set; }
        public int status { get; set; }
        #endregion

        #region Constructors
        public PatternDetail()
        {

        }
        #endregion

    }



}
