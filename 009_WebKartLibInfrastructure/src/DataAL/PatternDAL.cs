/*
 * Manages permission patterns through the static Pattern class, and reads a pattern's stored
 * status for each page kind from Vacation, Mission, ExtraWork and IoInfo. A pattern is created by
 * name; it can then be renamed, dedicated to a section, given detail permissions per page kind,
 * and deleted. Every member except GetPatternCode catches any exception and reports it as a plain
 * result: false for changes, null for the permission string and the list, and an empty string for
 * status lookups. Callers therefore learn only that a step failed, never why.
 */
namespace WebKartLib.Infrastructure.DataAL
{
    using System;
    using System.Data;
    using Briraria.WebKart.Domain;

    internal class PatternDAL
    {
        /// <summary>
        /// Reports true whenever Pattern.AddPatern does not throw; no value from that call is
        /// examined.
        /// </summary>
        internal static bool Addpattern(string name)
        {
            try
            {
                Pattern pattern = new Pattern { patternName = name };
                Pattern.AddPatern(pattern);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The Pattern call takes the id first and the name second, the reverse of this method's
        /// parameters.
        /// </summary>
        internal static bool UpdatePatternName(string name, string id)
        {
            try
            {
                return Pattern.UpdatePatternName(id, name);
        }
            catch (Exception)
            {
                return false;
            }
        }

        internal static bool DeletePattern(string patternId)
        {
            try
            {
                return Pattern.DeletePattern(patternId);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns null on failure, which differs from the empty string the status lookups below
        /// return.
        /// </summary>
        internal static string GetPatternPermission(string id)
        {
            try
            {
                return Pattern.PatternPermission(id);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The vacation and mission detail permissions take a caller-supplied code. The extra-work,
        /// specific extra-work and Io variants send the fixed code "-1" instead.
        /// </summary>
        internal static bool AddPatternDetailvacationPermission(string patternid, string vacationCode, string statusCode)
        {
            try
            {
                return Pattern.AddPatternDetailvacationPermission(patternid, vacationCode, statusCode);
            }
            catch (Exception)
            {
                return false;
            }
        }

        internal static bool AddPatternDetailMissionPermission(string patternid, string missionCode, string statusCode)
        {
            try
            {
                return Pattern.AddPatternDetailMissionPermission(patternid, missionCode, statusCode);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends the fixed code "-1" in place of a per-type code, and returns false if Pattern
        /// throws.
        /// </summary>
        internal static bool AddPatternDetailExtraWorkPermission(string patternid, string statusCode)
        {
            try
            {
                bool result = Pattern.AddPatternDetailExtraWorkPermission(patternid, "-1", statusCode);
                return result;
            }
            catch (Exception)
            {
                return false;
            }
        }

        internal static bool DedicatePattern(string patternid, string sectionId)
        {
            try
            {
                return Pattern.DedicatePattern(patternid, sectionId);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Any exception becomes an empty string; the specific extra-work, Io, mission and vacation
        /// lookups follow the same rule.
        /// </summary>
        internal static string findExtraPermission(string patternid)
        {
            try
            {
                return ExtraWork.FindStatusByPatternCodeCodeAndExtraWorkCode(patternid);
            }
            catch (Exception)
            {
                return "";
            }
        }

        internal static string FindSpecificExtraworkPermission(string patternid)
        {
            try
            {
                return ExtraWork.FindStatusByPatternCodeCodeAndSpecificExtraWorkCode(patternid);
            }
            catch (Exception)
            {
                return "";
            }
        }


        internal static string findIOPermission(string patternid)
        {
            try
            {
                return IoInfo.FindStatusByPatternCodeCodeAndIoCode(patternid);
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Unlike the other members, this has no try block, so an exception from
        /// Pattern.GetPatternCode reaches the caller.
        /// </summary>
        internal static string GetPatternCode(string perno, string section)
        {
            return Pattern.GetPatternCode(perno, section);
        }

        /// <summary>
        /// The specific extra-work detail is written through
        /// Pattern.AddWebSectionDetailSpecificExtraWorkPermission, using the same fixed code "-1"
        /// as the extra-work and Io variants.
        /// </summary>
        internal static bool AddWebSectionDetailSpecificExtraWorkPermission(string patternid, string statusCode)
        {
            try
            {
                bool result = Pattern.AddWebSectionDetailSpecificExtraWorkPermission(patternid, "-1", statusCode);
                return result;
            }
            catch (Exception)
            {
                return false;
            }
        }

        internal static string findMissionPermission(string patternid, string code)
        {
            try
            {
                return Mission.FindStatusByPatternCodeCodeAndMissionCode(patternid, code);
            }
            catch (Exception)
            {
                return "";
            }
        }


        internal static string findVacationPermission(string patternid, string code)
        {
            try
            {
                return Vacation.FindStatusByPatternCodeCodeAndVacationCode(patternid, code);
            }
            catch (Exception)
            {
                return "";
            }
        }

        internal static bool AddPatternDetailIoPermission(string patternid, string statusCode)
        {
            try
            {
                return Pattern.AddPatternDetailIoPermission(patternid, "-1", statusCode);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false both when Pattern.DeletePatternDetailPermission reports false and when it
        /// throws.
        /// </summary>
        internal static bool DeletePatternDetailPermission(string patternid, string code, int pageKind)
        {
            try
            {
                bool result = Pattern.DeletePatternDetailPermission(patternid, code, pageKind);
                return result;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Returns null on any failure, so callers must check for null before reading tables.
        /// </summary>
        internal static DataSet GetPatternList()
        {
            try
            {
                return Pattern.PatternList();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Success means only that no exception was raised. Pattern.UpdatePermission takes the
        /// permission first and the id second.
        /// </summary>
        internal static bool UpdatePatternPermission(string permission, string id)
        {
            try
            {
                Pattern.UpdatePermission(permission,id);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
