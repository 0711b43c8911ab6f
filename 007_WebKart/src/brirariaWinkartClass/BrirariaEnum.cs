namespace WebKart.brirariaWinkartClass
{
    public class BrirariaEnum
    {
        /// <summary>
        /// Request status codes (as BrirariaUtility.StatusType names them).
        /// </summary>
        public enum ApplyStateType
        {
            WatingForApprove = 0,
            Changed = 2,
            ReturnedToUserForReApply = 4,
            AdminComment = 6,
            AdminComment4 = 9,
            Enabled = 10,
            InWordFlow = 11
        }

        /// <summary>
        /// Position of the hierarchy flag in the admin permission string (Request.HasHierarchy).
        /// </summary>
        public enum AllTransactionTypes
        {
            Vacation = 35
        }
    }
}
