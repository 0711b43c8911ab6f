/*
 * Manages permission patterns through the static PatternDAL. It creates, renames and deletes
 * patterns, stores a permission string per pattern, and adds per-type detail entries for vacation,
 * mission, IO and extra-work permissions. It also assigns a pattern to a section and reads all of
 * these back. Apart from the default name in Addpattern and the personnel number normalization in
 * GetPatternCode, every method passes its arguments through unchanged and returns the data layer's
 * result.
 */
using System.Data;
using WebKartLib.Infrastructure.DataAL;
using WinKartWebService.Infrastructure.Common;

namespace WebKartLib.Infrastructure.BusinessLL
{
    public class PatternBll
    {
        /// <summary>
        /// A null or empty name is replaced with "new pattern". A whitespace-only name is kept as
        /// given.
        /// </summary>
        public bool Addpattern(string name)
        {
            if (string.IsNullOrEmpty(name)) name = "new pattern";
            return PatternDAL.Addpattern(name);
        }

        public bool UpdatePatternName(string name, string id)
        {
            return PatternDAL.UpdatePatternName(name, id);
        }

        /// <summary>
        /// The permission string is forwarded as given; no format check happens here.
        /// </summary>
        public bool UpdatePatternPermission(string permission, string id)
        {
            return PatternDAL.UpdatePatternPermission(permission, id);
        }

        public bool DeletePattern(string patternId)
        {
            return PatternDAL.DeletePattern(patternId);
        }


        public DataSet GetPatternList()
        {
            return PatternDAL.GetPatternList();
        }

        public string GetPatternPermission(string id)
        {
            return PatternDAL.GetPatternPermission(id);
        }



        public bool AddPatternDetailvacationPermission(string patternid, string vacationCode, string statusCode)
        {
            return
                PatternDAL.AddPatternDetailvacationPermission(patternid, vacationCode,
                                                              statusCode);
        }

        /// <summary>
        /// The only detail removal method in this class; pageKind is passed through alongside
        /// patternid and code.
        /// </summary>
        public bool DeletePatternDetailPermission(string patternid, string code, int pageKind)
        {
            return
                PatternDAL.DeletePatternDetailPermission(patternid,
                                                         code, pageKind);
        }

        public bool AddPatternDetailMissionPermission(string patternid, string missionCode, string statusCode)
        {
            return
                PatternDAL.AddPatternDetailMissionPermission(patternid, missionCode,
                                                             statusCode);
        }
        /// <summary>
        /// IO and extra-work details take no code, unlike vacation and mission details, which also
        /// carry a vacation or mission code.
        /// </summary>
        public bool AddPatternDetailIoPermission(string patternid, string statusCode)
        {
            return
                PatternDAL.AddPatternDetailIoPermission(patternid,statusCode);
        }
        public bool AddPatternDetailExtraWorkPermission(string patternid, string statusCode)
        {
            return
                PatternDAL.AddPatternDetailExtraWorkPermission(patternid, statusCode);
        }
        public bool AddWebSectionDetailSpecificExtraWorkPermission(string patternid, string statusCode)
        {
            return
                PatternDAL.AddWebSectionDetailSpecificExtraWorkPermission(patternid, statusCode);
        }

        /// <summary>
        /// Ids are strings throughout this class and are never parsed or checked here.
        /// </summary>
        public bool DedicatePattern(string patternid, string sectionId)
        {
            return PatternDAL.DedicatePattern(patternid, sectionId);
        }

        public string FindSpecificExtraworkPermission(string patternid)
        {
            return
                PatternDAL.FindSpecificExtraworkPermission(patternid);
        }

        public string findExtraPermission(string patternid)
        {
            return
                PatternDAL.findExtraPermission(patternid);
        }

        public string findIOPermission(string patternid)
        {
            return
                PatternDAL.findIOPermission(patternid);
        }


        /// <summary>
        /// Takes the same pattern id and code pair that AddPatternDetailMissionPermission receives;
        /// findVacationPermission does the same for vacation codes.
        /// </summary>
        public string findMissionPermission(string patternid, string code)
        {
            return
                PatternDAL.findMissionPermission(patternid, code);
        }

        public string findVacationPermission(string patternid, string code)
        {
            return
                PatternDAL.findVacationPermission(patternid, code);
        }

        /// <summary>
        /// The only method here that takes a personnel number, so it is normalized with
        /// CreateValidPerson before the lookup.
        /// </summary>
        public string GetPatternCode(string perno, string section)
        {
            perno = Utility.CreateValidPerson(perno, false);
            return PatternDAL.GetPatternCode(perno, section);
        }
    }
}
