namespace WebKart
{
    public class Enums
    {
        /// <summary>
        /// brirariaAccessType.PersonList/PeriodWork: 1-based position in the admin permission string
        /// (Sections.AdminDedicatedSection); ReportsAccess: 0-based index of the print flag.
        /// </summary>
        public enum brirariaAccessType
        {
            PeriodWork = 16,
            PersonList = 46,
            ReportsAccess = 50
        }
    }

    public class Const
    {
        /// <summary>
        /// 1-based position in the admin permission string (Personels.AccessPersonListForView).
        /// </summary>
        public enum AccessRowForView
        {
            VacationDaily = 55,
            IO = 57,
            ExtraWork = 58
        }
    }
}
