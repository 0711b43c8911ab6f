/*
 * Builds SQL Server batches that list or count personnel requests of five page kinds for an
 * administrator bound as @AdminPerno, and runs smaller parameterised lookups of approval steps and
 * working-time lengths. The list and count builders first fill a #Manager temp table from
 * webSection and webSectionDetail. They then wrap a per-kind request query from Vacation, Mission,
 * ExtraWork, IoInfo or EspecificExtraWork in nested SELECT layers, each closed by a WHERE clause
 * from the three clause builders. Those clauses read #Manager and the row columns SECTION,
 * PernoPage, status and Type, so they only work inside such a wrapper once #Manager exists.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;

namespace Briraria.WebKart.Domain
{
    /// <summary>
    /// Every builder works on its own local StringBuilder and returns a new string, so calls share
    /// nothing except DbName, which is read and never written after the type is initialised.
    /// </summary>
    public static class Request
    {
        /// <summary>
        /// Database name written as DbName..table in front of every webSection, webSectionDetail,
        /// WebSection, Section and WorkGrp reference. It is computed once, the first time the class
        /// is touched, so later changes to the connection settings are not picked up; if the lookup
        /// throws, the type cannot initialise and every member of Request fails from then on.
        /// </summary>
        private static readonly string DbName = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;
        #region " All Query For Request "

        /// <summary>
        /// Returns a WHERE clause keyed on the second character of adminPermission in the admin's
        /// most specific #Manager row, the TOP 1 by sectionCode DESC among rows whose trimmed
        /// sectionCode is a prefix of the row's SECTION. With 0 every row passes; with 1 rows are
        /// limited to that section as described below. If no #Manager row covers SECTION the
        /// subquery is NULL, both comparisons are unknown and the row is dropped. Example: admin
        /// codes '1' and '12' both cover SECTION '1234', and '12' wins because it sorts last.
        /// </summary>
        public static string CreateQueryForAdameMoshahede()
        {
            StringBuilder str = new StringBuilder();

            str.Append("WHERE \n ");
            // The single character is compared with the integer 0, so SQL Server converts it to
            // int before comparing; the same TOP 1 lookup is repeated wherever the matched
            // sectionCode is needed, because each subquery is evaluated per outer row.
            str.Append("(((SELECT TOP 1 SUBSTRING(adminPermission,2,1) FROM #Manager M  WHERE LTRIM(RTRIM(SECTION)) LIKE LTRIM(RTRIM(sectionCode)) + '%' AND M.perno = @AdminPerno ORDER BY sectionCode DESC) = 0 \n ");
            str.Append("  AND \n ");
            // 1=1 only keeps the AND well-formed: permission 0 puts no section limit on the rows.
            str.Append("  (1=1) \n ");
            str.Append(" ) \n ");


            str.Append(" OR \n ");

            str.Append(" ((SELECT TOP 1 SUBSTRING(adminPermission,2,1) FROM #Manager M  WHERE LTRIM(RTRIM(SECTION)) LIKE LTRIM(RTRIM(sectionCode)) + '%' AND M.perno = @AdminPerno ORDER BY sectionCode DESC) = 1 \n ");
            str.Append("  AND \n ");
            str.Append("  ( \n ");

            // A row whose PernoPage has no WebSection entry passes only when its trimmed SECTION
            // equals the admin's matched sectionCode exactly. Example: a matched code '12' admits
            // SECTION '12' but not '123', so requests from deeper subsections stay hidden from
            // this admin.
            str.Append("    (PernoPage NOT IN (SELECT perno From " + DbName + "..WebSection) \n ");
            str.Append("     AND \n ");
            str.Append("     LTRIM(RTRIM(SECTION)) = (SELECT TOP 1 LTRIM(RTRIM(sectionCode)) FROM #Manager M  WHERE LTRIM(RTRIM(SECTION)) LIKE LTRIM(RTRIM(sectionCode)) + '%' AND M.perno = @AdminPerno ORDER BY sectionCode DESC) \n ");
            str.Append("    ) \n ");
            str.Append("    OR \n ");
            // A row whose PernoPage does have a WebSection entry also passes on an exact SECTION
            // match. Otherwise PernoPage must own a webSection code that starts with the matched
            // code and whose length equals the shortest code that starts with the matched code, is
            // a prefix of SECTION and is not the matched code itself.
            str.Append("    (PernoPage IN (SELECT perno From " + DbName + "..WebSection) \n ");
            str.Append("     AND \n ");
            str.Append("     ( \n ");
            str.Append("       (LTRIM(RTRIM(SECTION)) = (SELECT TOP 1 LTRIM(RTRIM(sectionCode)) FROM #Manager M  WHERE LTRIM(RTRIM(SECTION)) LIKE LTRIM(RTRIM(sectionCode)) + '%' AND M.perno = @AdminPerno ORDER BY sectionCode DESC)) \n ");
            str.Append("       OR \n ");
            str.Append("       PernoPage IN (SELECT perno \n ");
            str.Append("                 FROM " + DbName + "..webSection \n ");
            str.Append("                 WHERE RTRIM(LTRIM(sectionCode)) LIKE (SELECT TOP 1 LTRIM(RTRIM(sectionCode)) FROM #Manager M  WHERE LTRIM(RTRIM(SECTION)) LIKE LTRIM(RTRIM(sectionCode)) + '%' AND M.perno = @AdminPerno ORDER BY sectionCode DESC) + '%' AND \n ");
            // Worked case for the minimum-length test: matched code '12', SECTION '12345',
            // webSection codes '123' and '1234' on that path; the minimum length is 3, so a
            // PernoPage holding any three-character code beginning with '12' passes.
            str.Append("                       LTRIM(RTRIM(LEN(sectionCode))) = (SELECT MIN(LEN(RTRIM(LTRIM(sectionCode)))) \n ");
            str.Append("	                                                       FROM " + DbName + "..webSection \n ");
            str.Append("                                                         WHERE RTRIM(LTRIM(sectionCode)) LIKE (SELECT TOP 1 LTRIM(RTRIM(sectionCode)) FROM #Manager M  WHERE LTRIM(RTRIM(SECTION)) LIKE LTRIM(RTRIM(sectionCode)) + '%' AND M.perno = @AdminPerno ORDER BY sectionCode DESC) + '%' AND \n ");
            str.Append("                                                               RTRIM(LTRIM(Section)) LIKE RTRIM(LTRIM(sectionCode)) + '%' AND \n ");
            str.Append("                                                               RTRIM(LTRIM(sectionCode)) != (SELECT TOP 1 LTRIM(RTRIM(sectionCode)) FROM #Manager M  WHERE LTRIM(RTRIM(SECTION)) LIKE LTRIM(RTRIM(sectionCode)) + '%' AND M.perno = @AdminPerno ORDER BY sectionCode DESC)) \n ");
            str.Append("                ) \n ");
            str.Append("       ) \n ");
            str.Append("     ) \n ");
            str.Append("    ) \n ");
            str.Append("  ) \n ");
            str.Append(" ) \n ");
            return str.ToString();
        }

        /// <summary>
        /// Returns a WHERE clause gated by the adminPermission character at position hierarchyCode.
        /// With 0 the row passes, and with onlyCanApproved it must also sit below the admin's step
        /// for this pageKind and Type; with 1 the approval-chain rules of the second branch apply.
        /// isFreeOfGroupManager drops the SECTION-prefix match on #Manager and uses webSection rows
        /// whose sectionCode is '-1'. onlyCanApproved removes the alternatives that admit rows
        /// already at or past the admin's own step. hierarchyCode and pageKind are written into the
        /// text as number literals.
        /// </summary>
        public static string CreateQueryForDoHierarchy(int hierarchyCode, int pageKind, bool onlyCanApproved, bool isFreeOfGroupManager, bool editedByMe)
        {
            StringBuilder str = new StringBuilder();

            str.Append(" WHERE \n ");
            // A free-of-group admin takes the permission character from any of their #Manager
            // rows, TOP 1 by sectionCode DESC, without matching SECTION.
            if (isFreeOfGroupManager)
                str.Append(" (((SELECT TOP 1 SUBSTRING(adminPermission," + hierarchyCode.ToString() + ",1) FROM #Manager M  WHERE M.perno = @AdminPerno ORDER BY sectionCode DESC) = 0 \n ");
            else
            {
                // A section-bound admin needs a #Manager row that covers SECTION. Without
                // onlyCanApproved its statusCode must be at or above the row's status, or NULL for
                // a section with no detail row; with onlyCanApproved it must be strictly above, so
                // NULL rows no longer qualify. Example: status 3 is matched by statusCode 3 in the
                // first form but needs 4 or more in the second.
                if (!onlyCanApproved)
                    str.Append(" (((SELECT TOP 1 SUBSTRING(adminPermission," + hierarchyCode.ToString() + ",1) FROM #Manager M  WHERE LTRIM(RTRIM(SECTION)) LIKE LTRIM(RTRIM(sectionCode)) + '%' AND M.perno = @AdminPerno AND (M.statusCode >= status  OR M.statusCode IS NULL) ORDER BY sectionCode DESC) = 0 \n ");
                else
                    str.Append(" (((SELECT TOP 1 SUBSTRING(adminPermission," + hierarchyCode.ToString() + ",1) FROM #Manager M  WHERE LTRIM(RTRIM(SECTION)) LIKE LTRIM(RTRIM(sectionCode)) + '%' AND M.perno = @AdminPerno AND M.statusCode > status ORDER BY sectionCode DESC) = 0 \n ");
            }
            str.Append("   AND \n ");
            str.Append("   ( \n ");


            // With onlyCanApproved, branch 0 also needs the admin's statusCode for this pageKind
            // and code = Type to exceed status; when #Manager holds no such row the subquery is
            // NULL and the row is dropped. Without it, 1=1 leaves branch 0 unrestricted.
            if (onlyCanApproved)
            {
                if (isFreeOfGroupManager)
                    str.Append("  (SELECT TOP 1 M.statusCode FROM #Manager M  WHERE pageKind = " + pageKind.ToString() + " AND code = Type AND M.perno = @AdminPerno ORDER BY sectionCode DESC) > status \n ");
                else
                {
                    str.Append("  (SELECT TOP 1 M.statusCode FROM #Manager M  WHERE LTRIM(RTRIM(SECTION)) LIKE LTRIM(RTRIM(sectionCode)) + '%' AND pageKind = " + pageKind.ToString() + " AND code = Type AND M.perno = @AdminPerno AND M.statusCode > status ORDER BY sectionCode DESC) > status \n ");
                }
            }
            else
                str.Append("  1=1 \n ");

            str.Append("   ) \n ");
            str.Append("  ) \n ");
            str.Append("  OR \n ");

            // Branch 1 repeats the permission lookup with the same free-of-group and section-bound
            // choices, then applies the chain rules that follow.
            if (isFreeOfGroupManager)
                str.Append("  ((SELECT TOP 1 SUBSTRING(adminPermission," + hierarchyCode.ToString() + ",1) FROM #Manager M  WHERE M.perno = @AdminPerno ORDER BY sectionCode DESC) = 1 \n ");
            else
            {
                if (!onlyCanApproved)
                    str.Append("  ((SELECT TOP 1 SUBSTRING(adminPermission," + hierarchyCode.ToString() + ",1) FROM #Manager M  WHERE LTRIM(RTRIM(SECTION)) LIKE LTRIM(RTRIM(sectionCode)) + '%' AND M.perno = @AdminPerno AND M.statusCode >= status ORDER BY sectionCode DESC) = 1 \n ");
                else
                    str.Append("  ((SELECT TOP 1 SUBSTRING(adminPermission," + hierarchyCode.ToString() + ",1) FROM #Manager M  WHERE LTRIM(RTRIM(SECTION)) LIKE LTRIM(RTRIM(sectionCode)) + '%' AND M.perno = @AdminPerno AND (M.statusCode > status OR M.statusCode IS NULL) ORDER BY sectionCode DESC) = 1 \n ");

            }
            str.Append("   AND \n ");
            str.Append("   ( \n ");

            // For a PernoPage without a WebSection entry, the admin must own the next step of the
            // chain. That step is a webSection-plus-detail row for this pageKind and Type whose
            // trimmed sectionCode followed by statusCode equals the first candidate with
            // statusCode above status. Example: status 2 with rows for section '12' at statusCode
            // 3 and 5 gives the target '123', so only the holder of step 3 in section '12'
            // qualifies.
            str.Append("     (PernoPage NOT IN (SELECT perno From " + DbName + "..WebSection) \n ");
            str.Append("      AND \n ");
            str.Append("      ( \n ");
            str.Append("        (@AdminPerno IN (  SELECT perno \n ");
            str.Append("                           FROM " + DbName + "..webSection ws \n ");
            str.Append("                           LEFT OUTER JOIN " + DbName + "..webSectionDetail wsd ON ws.id = wsd.WebSectionID \n ");
            // Free-of-group mode only considers webSection rows whose trimmed sectionCode is '-1'
            // rather than codes that prefix SECTION.
            if (isFreeOfGroupManager)
                str.Append("                           WHERE LTRIM(RTRIM(sectionCode)) = '-1' AND pageKind = " + pageKind.ToString() + " AND code = Type \n ");
            else
                str.Append("                           WHERE LTRIM(RTRIM(SECTION)) LIKE LTRIM(RTRIM(sectionCode)) + '%' AND pageKind = " + pageKind.ToString() + " AND code = Type  \n ");

            str.Append("                                     AND LTRIM(RTRIM(sectionCode))  +  convert(varchar, statusCode)  = ( \n ");
            str.Append("                                                                                                         SELECT TOP 1  LTRIM(RTRIM(sectionCode))  +  convert(varchar, statusCode) statusSection \n ");
            str.Append("                                                                                                         FROM " + DbName + "..webSection ws \n ");
            str.Append("                                                                                                         LEFT OUTER JOIN " + DbName + "..webSectionDetail wsd ON ws.id = wsd.WebSectionID \n ");
            if (isFreeOfGroupManager)
                str.Append("                                                                                                     WHERE LTRIM(RTRIM(sectionCode)) = '-1' AND pageKind = " + pageKind.ToString() + " AND code = Type AND statusCode > status \n ");
            else
                str.Append("                                                                                                     WHERE LTRIM(RTRIM(SECTION)) LIKE LTRIM(RTRIM(sectionCode)) + '%' AND pageKind = " + pageKind.ToString() + " AND code = Type AND statusCode > status \n ");
            // Sorting by sectionCode DESC first lets the most specific covering section win, and
            // statusCode ascending then picks the lowest step above status within it.
            str.Append(" 	                                                                                                       ORDER BY sectionCode DESC, statusCode \n ");
            str.Append("                                                                                                       ) \n ");
            str.Append("                        ) \n ");
            str.Append("        ) \n ");

            // Without onlyCanApproved, rows the admin has already dealt with also pass: the
            // admin's own statusCode for this pageKind and Type is at or below status. For
            // section-bound admins a NULL statusCode is read as -99, which is at or below any
            // status of -99 or more. Rows with status 1, 10, 2 or 11 are admitted outright in this
            // mode.
            if (!onlyCanApproved)
            {
                str.Append("        OR \n ");
                if (isFreeOfGroupManager)
                    str.Append("        ((SELECT TOP 1 M.statusCode FROM #Manager M  WHERE pageKind = " + pageKind.ToString() + " AND code = Type AND M.perno = @AdminPerno ORDER BY sectionCode DESC) <= status) \n ");
                else
                    str.Append("        ((SELECT TOP 1 CASE WHEN M.statusCode IS NULL THEN -99 ELSE M.statusCode END as statusCode  FROM #Manager M  WHERE LTRIM(RTRIM(SECTION)) LIKE LTRIM(RTRIM(sectionCode)) + '%' AND M.perno = @AdminPerno AND ((pageKind = " + pageKind.ToString() + " AND code = Type) OR (M.statusCode  IS NULL))  ORDER BY sectionCode DESC) <= status) \n ");
                str.Append("        OR status = 1 OR status = 10 OR status = 2 OR status = 11  \n ");

            }
            str.Append("      ) \n ");
            str.Append("     ) \n ");

            str.Append("     OR \n ");

            // Rows whose PernoPage has a WebSection entry take one of two routes. The first covers
            // status 6 to 9, or status 0 or 4 when PernoPage has no detail row for this pageKind
            // and Type in a covering or '-1' section. It then applies the same next-step test used
            // above.
            str.Append("     (PernoPage IN (SELECT perno From " + DbName + "..WebSection) \n ");
            str.Append("      AND \n ");
            str.Append("      ((((status >= 6 AND status <= 9) \n ");
            str.Append("         OR \n ");
            str.Append("         ( \n ");
            str.Append("           (status = 0 OR status = 4) \n ");
            str.Append("           AND \n ");
            // This uses an INNER JOIN, so only PernoPage values with a matching detail row count
            // as present; a webSection row without detail does not.
            str.Append("           (PernoPage NOT IN (SELECT perno From " + DbName + "..WebSection ws INNER JOIN " + DbName + "..webSectionDetail wsd ON ws.id = wsd.webSectionID WHERE (LTRIM(RTRIM(Section)) LIKE LTRIM(RTRIM(sectionCode)) + '%' OR LTRIM(RTRIM(sectionCode)) = '-1') AND pageKind = " + pageKind.ToString() + " AND Code = Type)) \n ");
            str.Append("         ) \n ");
            str.Append("        ) \n ");

            str.Append("        AND \n ");
            str.Append("        (@AdminPerno IN (  SELECT perno \n ");
            str.Append("                           FROM " + DbName + "..webSection ws \n ");
            str.Append("                           LEFT OUTER JOIN " + DbName + "..webSectionDetail wsd ON ws.id = wsd.WebSectionID \n ");
            if (isFreeOfGroupManager)
                str.Append("                           WHERE LTRIM(RTRIM(sectionCode)) = '-1' AND pageKind = " + pageKind.ToString() + " AND code = Type \n ");
            else
                str.Append("                           WHERE LTRIM(RTRIM(SECTION)) LIKE LTRIM(RTRIM(sectionCode)) + '%' AND pageKind = " + pageKind.ToString() + " AND code = Type \n ");

            str.Append("                                     AND LTRIM(RTRIM(sectionCode))  +  convert(varchar, statusCode)  = ( \n ");
            str.Append("                                                                                                         SELECT TOP 1  LTRIM(RTRIM(sectionCode))  +  convert(varchar, statusCode) statusSection \n ");
            str.Append("                                                                                                         FROM " + DbName + "..webSection ws \n ");
            str.Append("                                                                                                         LEFT OUTER JOIN " + DbName + "..webSectionDetail wsd ON ws.id = wsd.WebSectionID \n ");
            if (isFreeOfGroupManager)
                str.Append("                                                                                                     WHERE LTRIM(RTRIM(sectionCode)) = '-1' AND pageKind = " + pageKind.ToString() + " AND code = Type AND statusCode > status \n ");
            else
                str.Append("                                                                                                     WHERE LTRIM(RTRIM(SECTION)) LIKE LTRIM(RTRIM(sectionCode)) + '%' AND pageKind = " + pageKind.ToString() + " AND code = Type AND statusCode > status \n ");
            str.Append(" 	                                                                                                       ORDER BY sectionCode DESC, statusCode \n ");
            str.Append("                                                                                                       ) \n ");
            str.Append("                        ) \n ");

            // The same already-passed alternatives as for PernoPage values without a WebSection
            // entry, attached here to the first route.
            if (!onlyCanApproved)
            {
                str.Append("         OR \n ");
                if (isFreeOfGroupManager)
                    str.Append("         ((SELECT TOP 1 M.statusCode FROM #Manager M  WHERE pageKind = " + pageKind.ToString() + " AND code = Type AND M.perno = @AdminPerno ORDER BY sectionCode DESC) <= status) \n ");
                else
                    str.Append("         ((SELECT TOP 1 CASE WHEN M.statusCode IS NULL THEN  -99 ELSE M.statusCode END AS statusCode FROM #Manager M  WHERE LTRIM(RTRIM(SECTION)) LIKE LTRIM(RTRIM(sectionCode)) + '%' AND M.perno = @AdminPerno AND ((pageKind = " + pageKind.ToString() + " AND code = Type) OR (M.statusCode IS NULL)) ORDER BY sectionCode DESC) <= status) \n ");
                str.Append("         OR status = 1 OR status = 10 OR status = 2 OR status = 11  \n ");

            }
            str.Append("        ) \n ");
            str.Append("       ) \n ");

            str.Append("       OR \n ");

            // The second route handles status 0 or 4 from a PernoPage that has its own chain
            // entry, through three alternatives. The admin may hold PernoPage's step at the
            // nearest shorter covering section. The admin may be PernoPage with a step in
            // #Manager. Or the admin may hold PernoPage's step plus one at PernoPage's own level
            // or the nearest shorter one. A '-1' section satisfies the section part of the first
            // and third.
            str.Append("       ((status = 0 OR status = 4) \n ");
            str.Append("        AND \n ");
            str.Append("        (\n ");
            str.Append("		    (@AdminPerno IN ( \n ");
            str.Append("					            SELECT perno  \n ");
            str.Append("					            FROM " + DbName + "..webSection ws \n ");
            str.Append("					            LEFT OUTER JOIN " + DbName + "..webSectionDetail wsd ON ws.id = wsd.WebSectionID \n ");
            str.Append("					            WHERE (LTRIM(RTRIM(SECTION)) LIKE LTRIM(RTRIM(sectionCode)) + '%' OR LTRIM(RTRIM(sectionCode)) = '-1') AND pageKind = " + pageKind.ToString() + " AND code = TYPE \n ");
            // PernoPage's own step is the statusCode of its TOP 1 covering or '-1' row for this
            // pageKind and Type, by sectionCode DESC. The admin's row must equal it and also equal
            // the highest statusCode in the most specific covering section, sorted by statusCode
            // DESC.
            str.Append("					            	  AND statusCode = (SELECT TOP 1 statusCode \n ");
            str.Append("					                                    FROM " + DbName + "..webSection ws \n ");
            str.Append("					                                    LEFT OUTER JOIN " + DbName + "..webSectionDetail wsd ON ws.id = wsd.WebSectionID \n ");
            str.Append("					                                    WHERE (LTRIM(RTRIM(SECTION)) LIKE LTRIM(RTRIM(sectionCode)) + '%' OR LTRIM(RTRIM(sectionCode)) = '-1') AND pageKind = " + pageKind.ToString() + " AND code = TYPE AND perno = PernoPage ORDER BY sectionCode DESC ) \n ");
            str.Append("	                                  AND statusCode = (SELECT TOP 1 statusCode \n");
            str.Append("		                                                FROM " + DbName + "..webSection ws \n ");
            str.Append("		                                                LEFT OUTER JOIN " + DbName + "..webSectionDetail wsd ON ws.id = wsd.WebSectionID \n ");
            str.Append("		                                                WHERE LTRIM(RTRIM(SECTION)) LIKE LTRIM(RTRIM(sectionCode)) + '%' AND pageKind = " + pageKind.ToString() + " AND code = TYPE \n ");
            str.Append("			                                            ORDER BY sectionCode DESC, statusCode DESC) \n ");
            // The admin's sectionCode must be the most specific covering code whose trimmed length
            // is below the length of PernoPage's own covering code. Example: PernoPage holds '123'
            // under SECTION '1234' and covering codes '1', '12', '123' exist, so '12' is required.
            str.Append("							          AND ( LTRIM(RTRIM(sectionCode)) = (SELECT TOP 1 sectionCode \n ");
            str.Append("														             FROM " + DbName + "..webSection ws \n ");
            str.Append("														             LEFT OUTER JOIN " + DbName + "..webSectionDetail wsd ON ws.id = wsd.WebSectionID \n ");
            str.Append("														             WHERE (LTRIM(RTRIM(SECTION)) LIKE LTRIM(RTRIM(sectionCode)) + '%' ) AND pageKind = " + pageKind.ToString() + " \n ");
            str.Append("                                                                             AND code = TYPE AND LEN(LTRIM(RTRIM(sectionCode))) < (SELECT TOP 1 LEN(LTRIM(RTRIM(sectionCode))) \n ");
            str.Append("													                                      FROM " + DbName + "..webSection ws \n ");
            str.Append("														                                  LEFT OUTER JOIN " + DbName + "..webSectionDetail wsd ON ws.id = wsd.WebSectionID  \n ");
            str.Append("														                                  WHERE (LTRIM(RTRIM(SECTION)) LIKE LTRIM(RTRIM(sectionCode)) + '%' OR LTRIM(RTRIM(sectionCode)) = '-1' ) AND pageKind = " + pageKind.ToString() + " AND code = TYPE AND perno = PernoPage \n ");
            str.Append("														                                  order by sectionCode DESC, statusCode) \n ");
            str.Append("									                                     ORDER BY sectionCode DESC \n ");
            str.Append("					                                                     ) \n ");
            str.Append("                                          OR LTRIM(RTRIM(sectionCode)) = '-1' \n ");
            str.Append("                                        ) \n ");
            str.Append("		                    ) \n ");
            str.Append("           AND \n ");
            // Here a head who is also the PernoPage is excluded; that case is handled by the
            // alternative that follows.
            str.Append("           @AdminPerno != PernoPage \n ");
            str.Append("          ) \n ");
            str.Append("          OR \n ");
            // The admin's own request passes when #Manager holds at least one non-NULL statusCode
            // for this pageKind and Type in a covering or '-1' section; COUNT(M.statusCode) skips
            // NULL values.
            str.Append("          (@AdminPerno = PernoPage \n ");
            str.Append("           AND \n ");
            str.Append("           ( SELECT COUNT(M.statusCode) FROM #Manager M  WHERE (LTRIM(RTRIM(SECTION)) LIKE LTRIM(RTRIM(sectionCode)) + '%' OR LTRIM(RTRIM(sectionCode)) = '-1') AND pageKind = " + pageKind.ToString() + " AND code = TYPE ) != 0 \n ");
            str.Append("          ) \n ");
            str.Append("          OR \n ");
            str.Append("          (@AdminPerno IN ( \n ");
            str.Append("                             SELECT perno \n ");
            str.Append(" 		                       FROM " + DbName + "..webSection ws \n ");
            str.Append(" 		                       LEFT OUTER JOIN " + DbName + "..webSectionDetail wsd ON ws.id = wsd.WebSectionID \n ");
            str.Append(" 		                       WHERE (LTRIM(RTRIM(SECTION)) LIKE LTRIM(RTRIM(sectionCode)) + '%' OR LTRIM(RTRIM(sectionCode)) = '-1') AND pageKind = " + pageKind.ToString() + " AND code = TYPE  \n ");
            // The third alternative needs the admin's statusCode to be PernoPage's plus one; for
            // example, a PernoPage at step 2 needs an admin at step 3.
            str.Append(" 				                     AND statusCode = (SELECT TOP 1 statusCode \n ");
            str.Append(" 							                           FROM " + DbName + "..webSection ws \n ");
            str.Append(" 							                           LEFT OUTER JOIN " + DbName + "..webSectionDetail wsd ON ws.id = wsd.WebSectionID \n ");
            str.Append(" 							                           WHERE (LTRIM(RTRIM(SECTION)) LIKE LTRIM(RTRIM(sectionCode)) + '%' OR LTRIM(RTRIM(sectionCode)) = '-1') AND pageKind = " + pageKind.ToString() + " AND code = TYPE AND perno = PernoPage \n ");
            str.Append("						                                           ORDER BY sectionCode DESC) + 1 \n ");
            // Section part of the third alternative: the admin's code has the same length as
            // PernoPage's covering code. Otherwise it must be the nearest shorter covering code
            // and also the most specific code of length at most PernoPage's that holds the
            // plus-one step. A '-1' section also satisfies it.
            str.Append(" 				                         AND (LTRIM(RTRIM(sectionCode)) = (SELECT TOP 1 sectionCode \n ");
            str.Append(" 											                           FROM " + DbName + "..webSection ws \n ");
            str.Append(" 											                           LEFT OUTER JOIN " + DbName + "..webSectionDetail wsd ON ws.id = wsd.WebSectionID \n ");
            str.Append(" 											                           WHERE (LTRIM(RTRIM(SECTION)) LIKE LTRIM(RTRIM(sectionCode)) + '%' ) AND pageKind = " + pageKind.ToString() + " AND code = TYPE AND LEN(LTRIM(RTRIM(sectionCode))) = (SELECT TOP 1 LEN(LTRIM(RTRIM(sectionCode))) \n ");
            str.Append(" 													                                                                                                                                 FROM " + DbName + "..webSection ws \n ");
            str.Append(" 													                                                                                                                                     LEFT OUTER JOIN " + DbName + "..webSectionDetail wsd ON ws.id = wsd.WebSectionID \n ");
            str.Append(" 													                                                                                                                                     WHERE (LTRIM(RTRIM(SECTION)) LIKE LTRIM(RTRIM(sectionCode)) + '%' OR LTRIM(RTRIM(sectionCode)) = '-1' ) AND pageKind = " + pageKind.ToString() + " AND code = TYPE AND perno = PernoPage \n ");
            str.Append(" 													                                                                                                                                     ORDER BY sectionCode DESC, statusCode) \n ");
            str.Append(" 									                                   ORDER BY sectionCode DESC \n ");
            str.Append(" 								                                      ) \n ");
            str.Append(" 					                      OR \n ");
            str.Append(" 				                          (LTRIM(RTRIM(sectionCode)) = (SELECT TOP 1 sectionCode \n ");
            str.Append(" 	    	   	    							                        FROM " + DbName + "..webSection ws \n ");
            str.Append(" 	    	   	    							                        LEFT OUTER JOIN " + DbName + "..webSectionDetail wsd ON ws.id = wsd.WebSectionID \n ");
            str.Append(" 	    	   	    							                        WHERE (LTRIM(RTRIM(SECTION)) LIKE LTRIM(RTRIM(sectionCode)) + '%' ) AND pageKind = " + pageKind.ToString() + " AND code = TYPE AND LEN(LTRIM(RTRIM(sectionCode))) < (SELECT TOP 1 LEN(LTRIM(RTRIM(sectionCode))) \n ");
            str.Append(" 	    	   	    							                                  FROM " + DbName + "..webSection ws \n ");
            str.Append(" 	    	   	    							                                  LEFT OUTER JOIN  " + DbName + "..webSectionDetail wsd ON ws.id = wsd.WebSectionID \n ");
            str.Append(" 	    	   	    							                                  WHERE (LTRIM(RTRIM(SECTION)) LIKE LTRIM(RTRIM(sectionCode)) + '%' OR LTRIM(RTRIM(sectionCode)) = '-1') AND pageKind = " + pageKind.ToString() + "  AND code = TYPE AND perno = PernoPage \n ");
            str.Append(" 	    	   	    							                                  ORDER BY sectionCode DESC, statusCode) \n ");
            str.Append(" 	    	   	    							                    ORDER BY sectionCode DESC \n ");
            str.Append("								                                      ) \n ");
            str.Append("					                   AND \n ");
            str.Append("					                   LTRIM(RTRIM(sectionCode)) = (SELECT TOP 1 sectionCode \n ");
            str.Append(" 	    	   	    							                        FROM " + DbName + "..webSection ws \n ");
            str.Append(" 	    	   	    							                        LEFT OUTER JOIN " + DbName + "..webSectionDetail wsd ON ws.id = wsd.WebSectionID \n ");
            str.Append(" 	    	   	    							                        WHERE (LTRIM(RTRIM(SECTION)) LIKE LTRIM(RTRIM(sectionCode)) + '%' ) AND pageKind = " + pageKind.ToString() + "  AND code = TYPE AND LEN(LTRIM(RTRIM(sectionCode))) <= (SELECT TOP 1 LEN(LTRIM(RTRIM(sectionCode))) \n ");
            str.Append(" 	    	   	    							                                                  FROM " + DbName + "..webSection ws \n ");
            str.Append(" 	    	   	    							                                                  LEFT OUTER JOIN  " + DbName + "..webSectionDetail wsd ON ws.id = wsd.WebSectionID \n ");
            str.Append(" 	    	   	    							                                                  WHERE (LTRIM(RTRIM(SECTION)) LIKE LTRIM(RTRIM(sectionCode)) + '%' OR LTRIM(RTRIM(sectionCode)) = '-1') AND pageKind = " + pageKind.ToString() + " AND code = TYPE AND perno = PernoPage \n ");
            str.Append(" 	    	   	    							                                                  ORDER BY sectionCode DESC, statusCode) \n ");
            str.Append("									                                      AND statusCode = (SELECT TOP 1 statusCode \n ");
            str.Append(" 	    	   	    							                                                                    FROM " + DbName + "..webSection ws \n ");
            str.Append(" 	    	   	    							                                                                    LEFT OUTER JOIN " + DbName + "..webSectionDetail wsd ON ws.id = wsd.WebSectionID \n ");
            str.Append(" 	    	   	    							                                                                    WHERE (LTRIM(RTRIM(SECTION)) LIKE LTRIM(RTRIM(sectionCode)) + '%' OR LTRIM(RTRIM(sectionCode)) = '-1') AND pageKind = " + pageKind.ToString() + " AND code = TYPE AND perno = PernoPage \n ");
            str.Append("							                                                                            ORDER BY sectionCode DESC) + 1 \n ");
            str.Append(" 	    	   	    							                    ORDER BY sectionCode DESC \n ");
            str.Append("								                                      ) \n ");
            str.Append(" 					      ) \n ");

            str.Append("                                        OR LTRIM(RTRIM(sectionCode)) = '-1' \n ");

            str.Append("                                    ) \n ");
            str.Append("		                    ) \n ");
            str.Append("           AND \n ");
            str.Append("           @AdminPerno != PernoPage \n ");
            str.Append("          ) \n ");
            str.Append("        ) \n ");
            str.Append("       ) \n ");

            // Without onlyCanApproved the already-passed alternatives are added once more,
            // alongside both routes for PernoPage values with a WebSection entry.
            if (!onlyCanApproved)
            {
                str.Append("         OR \n ");

                if (isFreeOfGroupManager)
                    str.Append("         ((SELECT TOP 1 M.statusCode FROM #Manager M  WHERE pageKind = " + pageKind.ToString() + " AND code = Type AND M.perno = @AdminPerno ORDER BY sectionCode DESC) <= status) \n ");
                else
                    str.Append("         ((SELECT TOP 1 CASE WHEN M.statusCode IS NULL THEN -99 ELSE M.statusCode END AS statusCode FROM #Manager M  WHERE LTRIM(RTRIM(SECTION)) LIKE LTRIM(RTRIM(sectionCode)) + '%' AND M.perno = @AdminPerno AND ((pageKind = " + pageKind.ToString() + " AND code = Type) OR (M.statusCode IS NULL))  ORDER BY sectionCode DESC) <= status) \n ");
                str.Append("         OR status = 1 OR status = 10 OR status = 2 OR status = 11  \n ");

            }
            str.Append("      ) \n ");
            str.Append("     ) \n ");
            str.Append("   ) \n ");
            str.Append("  ) \n ");
            str.Append(" ) \n ");

            return str.ToString();
        }

        /// <summary>
        /// Returns a WHERE clause on the adminPermission character at position approveCode. With 0
        /// the admin never sees rows where PernoPage is the admin; with 1 such rows stay. As in the
        /// other clauses, no qualifying #Manager row gives NULL, and the row is dropped.
        /// </summary>
        public static string CreateQueryForSelfApproved(int approveCode, bool isFreeOfGroup)
        {
            StringBuilder str = new StringBuilder();

            str.Append(" WHERE \n ");
            // Free-of-group mode reads the character from any #Manager row. Otherwise the row must
            // cover SECTION with statusCode at or above status, or NULL.
            if (isFreeOfGroup)
                str.Append(" (((SELECT TOP 1 SUBSTRING(adminPermission," + approveCode.ToString() + ",1) FROM #Manager M  WHERE M.perno = @AdminPerno ORDER BY sectionCode DESC) = 0 \n ");
            else
                str.Append(" (((SELECT TOP 1 SUBSTRING(adminPermission," + approveCode.ToString() + ",1) FROM #Manager M  WHERE LTRIM(RTRIM(SECTION)) LIKE LTRIM(RTRIM(sectionCode)) + '%' AND M.perno = @AdminPerno AND (M.statusCode >= status OR M.statusCode IS NULL) ORDER BY sectionCode DESC) = 0 \n ");

            str.Append("   AND \n ");
            str.Append("   PernoPage != @AdminPerno \n ");
            str.Append("  ) \n ");


            str.Append("  OR \n ");
            if (isFreeOfGroup)
                str.Append("  ((SELECT TOP 1 SUBSTRING(adminPermission," + approveCode.ToString() + ",1) FROM #Manager M  WHERE M.perno = @AdminPerno ORDER BY sectionCode DESC) = 1 \n ");
            else
                str.Append("  ((SELECT TOP 1 SUBSTRING(adminPermission," + approveCode.ToString() + ",1) FROM #Manager M  WHERE LTRIM(RTRIM(SECTION)) LIKE LTRIM(RTRIM(sectionCode)) + '%' AND M.perno = @AdminPerno AND (M.statusCode >= status OR M.StatusCode Is NULL) ORDER BY sectionCode DESC) = 1 \n ");

            str.Append("   AND \n ");
            str.Append("   1=1 \n ");
            str.Append("  ) \n ");
            str.Append(" ) \n ");
            return str.ToString();
        }

        public static string CreateQueryGetRequestForManger(
                                int pageKind,
                                string section,
                                string beginDate,
                                string endDate,
                                bool onlyCanApproved,
                                int hierarchyCode,
                                int approvedCode,
                                bool editByMe,
                                string status)
        {
            StringBuilder str = new StringBuilder();

            // beginDate and endDate need at least ten characters, with the year in positions 0 to
            // 3 and month/day in positions 5 to 9; shorter strings make Substring throw. Example:
            // '1402/03/15' gives year '1402' and '03/15'.
            string year1 = beginDate.Substring(0, 4);
            string year2 = endDate.Substring(0, 4);

            // The range is split in two further down only when BrirariaUtility.IsMultiYear reports
            // that the two year strings differ in the sense it checks.
            bool multiYear = BrirariaUtility.IsMultiYear(year1, year2);

            // #Manager gets one row per admin webSection row for every page kind and code: MorType
            // codes as pageKind 1, MamType codes as pageKind 2, and a single code -1 for kinds 3,
            // 4 and 5.
            str.AppendLine("select BaseTypes.adminPermission,BaseTypes.sectionCode,BaseTypes.perno,defined.statusCode as statusCode, ");
            str.AppendLine("BaseTypes.pageKind,BaseTypes.Code,BaseTypes.Name INTO #Manager                                           ");
            str.AppendLine(" FROM                                                                                                     ");
            str.AppendLine("    (                                                                                                     ");
            str.AppendLine("    select PERNO, webSection.sectionCode, webSection.adminPermission, tt.* From                           ");
            str.AppendLine("        (Select 1 as pageKind, Code, Name from MorType                                                    ");
            str.AppendLine("        union all                                                                                         ");
            str.AppendLine("        Select 2 as pageKind, Code, Name from MamType                                                     ");
            str.AppendLine("        union all                                                                                         ");
            str.AppendLine("        Select 3 as pageKind, -1 as Code, ''                                                              ");
            str.AppendLine("        union all                                                                                         ");
            str.AppendLine("        Select 4 as pageKind, -1 as Code, ''                                                              ");
            str.AppendLine("        union all                                                                                         ");
            str.AppendLine("        Select 5 as pageKind, -1 as Code, '') as tt                                                       ");
            // The LEFT JOIN on 1 = 1 acts as a cross join, and the WHERE on perno keeps only
            // combinations that found one of the admin's sections.
            str.AppendLine("        Left JOIN " + DbName + "..webSection                                                               ");
            str.AppendLine("        on 1 = 1                                                                                          ");
            str.AppendLine("        WHERE perno = @AdminPerno                                                                         ");
            str.AppendLine("    ) as BaseTypes                                                                                        ");
            // defined attaches the admin's detail statusCode for the same kind, code, perno and
            // section, leaving NULL where none is set; the IS NULL tests in the clause builders
            // depend on those NULL rows being present.
            str.AppendLine("Left JOIN                                                                                                 ");
            str.AppendLine("    (                                                                                                     ");
            str.AppendLine("        SELECT adminPermission, sectionCode, perno, statusCode, pageKind, Code                            ");
            str.AppendLine("         FROM " + DbName + "..webSection ws                                                               ");
            str.AppendLine("         LEFT OUTER JOIN " + DbName + "..webSectionDetail wsd ON ws.id = wsd.WebSectionID                 ");
            str.AppendLine("         WHERE perno = @AdminPerno                                                                        ");
            str.AppendLine("    ) as defined                                                                                          ");
            str.AppendLine("        on  defined.pageKind = BaseTypes.pageKind                                                         ");
            str.AppendLine("        AND defined.Code = BaseTypes.CODE                                                                 ");
            str.AppendLine("        AND defined.perno = BaseTypes.perno                                                               ");
            str.AppendLine("        AND defined.sectionCode = BaseTypes.sectionCode                                                   ");

            // Five nested SELECT layers open here. Each closing alias (Base, Adam, Hierarchy,
            // ApprovedCode, result) is followed by the WHERE clause of the layer around it, so
            // every filter sees only rows the inner filters kept. The number of openings must
            // equal the number of closing aliases, or the batch does not parse.
            str.Append("SELECT * INTO #TempTable FROM ( \n ");

            str.Append("SELECT * FROM ( \n ");

            str.Append("SELECT * FROM ( \n ");

            str.Append("SELECT * FROM ( \n ");

            str.Append("SELECT * FROM ( \n ");

            // Only pageKind values 1 to 5 add a request query; any other value leaves nothing
            // inside Base's parentheses. Across two years the first part runs from beginDate to
            // '12/30' and the second from '01/01' to endDate, joined by UNION, which also removes
            // duplicate rows. Example: '1401/11/01' to '1402/02/10' queries 1401 from '11/01' to
            // '12/30' and 1402 from '01/01' to '02/10'.
            if (pageKind == 1)
            {
                if (!multiYear)
                    str.Append(Vacation.CreateQueryForGetVacationRequests(year1, section, beginDate.Substring(5, 5), endDate.Substring(5, 5), editByMe, true));
                else
                {
                    // editByMe and a trailing true are passed to every request builder in this
                    // method; the admin and free-of-group variants pass false instead.
                    str.Append(Vacation.CreateQueryForGetVacationRequests(year1, section, beginDate.Substring(5, 5), "12/30", editByMe, true));
                    str.Append("UNION \n ");
                    str.Append(Vacation.CreateQueryForGetVacationRequests(year2, section, "01/01", endDate.Substring(5, 5), editByMe, true));
                }
            }
            if (pageKind == 2)
            {
                if (!multiYear)
                    str.Append(Mission.CreateQueryForGetMissionRequests(year1, section, beginDate.Substring(5, 5), endDate.Substring(5, 5), editByMe, true));
                else
                {
                    str.Append(Mission.CreateQueryForGetMissionRequests(year1, section, beginDate.Substring(5, 5), "12/30", editByMe, true));
                    str.Append("UNION \n ");
                    str.Append(Mission.CreateQueryForGetMissionRequests(year2, section, "01/01", endDate.Substring(5, 5), editByMe, true));
                }
            }
            if (pageKind == 4)
            {
                if (!multiYear)
                    str.Append(ExtraWork.CreateQueryForGetExtraWorkRequests(year1, section, beginDate.Substring(5, 5), endDate.Substring(5, 5), editByMe, true, false));
                else
                {
                    str.Append(ExtraWork.CreateQueryForGetExtraWorkRequests(year1, section, beginDate.Substring(5, 5), "12/30", editByMe, true, false));
                    str.Append("UNION \n ");
                    str.Append(ExtraWork.CreateQueryForGetExtraWorkRequests(year2, section, "01/01", endDate.Substring(5, 5), editByMe, true, false));
                }
            }
            if (pageKind == 3)
            {
                if (!multiYear)
                    str.Append(IoInfo.CreateQueryForGetIoRequests(year1, section, beginDate.Substring(5, 5), endDate.Substring(5, 5), editByMe, true));
                else
                {
                    str.Append(IoInfo.CreateQueryForGetIoRequests(year1, section, beginDate.Substring(5, 5), "12/30", editByMe, true));
                    str.Append("UNION \n ");
                    str.Append(IoInfo.CreateQueryForGetIoRequests(year2, section, "01/01", endDate.Substring(5, 5), editByMe, true));
                }
            }
            if (pageKind == 5)
            {
                if (!multiYear)
                    str.Append(EspecificExtraWork.CreateQueryForGetEspesificExtraWorkRequests(year1, section, beginDate.Substring(5, 5), endDate.Substring(5, 5), editByMe, true));
                else
                {
                    str.Append(EspecificExtraWork.CreateQueryForGetEspesificExtraWorkRequests(year1, section, beginDate.Substring(5, 5), "12/30", editByMe, true));
                    str.Append("UNION \n ");
                    str.Append(EspecificExtraWork.CreateQueryForGetEspesificExtraWorkRequests(year2, section, "01/01", endDate.Substring(5, 5), editByMe, true));
                }
            }

            // Visibility comes first: CreateQueryForAdameMoshahede filters the raw Base rows
            // before any chain rule is applied.
            str.Append(") Base \n ");

            str.Append(CreateQueryForAdameMoshahede());

            str.Append(") Adam \n ");

            // The chain clause runs section-bound (isFreeOfGroupManager false) and uses the
            // caller's onlyCanApproved.
            str.Append(CreateQueryForDoHierarchy(hierarchyCode, pageKind, onlyCanApproved, false, editByMe));

            str.Append(") Hierarchy \n ");

            str.Append(CreateQueryForSelfApproved(approvedCode, false));

            str.Append(") ApprovedCode \n ");

            // status is appended as SQL text rather than bound as a parameter, so it must be a
            // complete boolean expression over the columns of the inner layers.
            str.Append("WHERE " + status + " \n ");

            str.Append(") result \n ");

            return str.ToString();
        }

        /// <summary>
        /// Builds a batch that counts the admin's current-year requests that they can approve for
        /// one pageKind. Here #Manager is filled straight from the admin's webSection and detail
        /// rows, one row per detail row or a single NULL-detail row, without the kind-and-code
        /// expansion used by CreateQueryGetRequestForManger. section is empty and editByMe false
        /// for the request builder, and the chain clause always runs with onlyCanApproved true.
        /// </summary>
        public static string CreateQueryGetRequestCountForManger(int pageKind, int hierarchyCode, int approvedCode, bool withTempTable = false)
        {
            StringBuilder str = new StringBuilder();

            str.Append("SELECT adminPermission, sectionCode, perno, statusCode , pageKind, Code INTO #Manager \n ");
            str.Append("FROM " + DbName + "..webSection ws \n ");
            str.Append("LEFT OUTER JOIN " + DbName + "..webSectionDetail wsd ON ws.id = wsd.WebSectionID \n ");
            str.Append("WHERE perno = @AdminPerno \n ");

            if (withTempTable)
            {
                // With withTempTable, #tempSection receives every Section code that equals or
                // starts with one of the admin's sectionCodes; this comes from the self-join of
                // Section on equality or prefix.
                str.Append("SELECT LTRIM(RTRIM(ds.subsCode)) sectioncode into #tempSection \n ");
                str.Append("FROM " + DbName + "..webSection ws \n ");
                str.Append("left outer join (SELECT s.Code AS Code, subs.Code AS subsCode FROM " + DbName + "..Section AS s FULL OUTER JOIN " + DbName + "..Section AS subs ON subs.Code = s.Code OR LTRIM(RTRIM(subs.Code)) LIKE LTRIM(RTRIM(s.Code)) + '%') ds ON ws.SectionCode = ds.Code \n ");
                str.Append("WHERE perno = @AdminPerno \n ");
            }

            // The year is element 4 of BrirariaUtility.TodayDate(), and the range is fixed to that
            // year's '01/01' to '12/30'. Substring(5, 5) therefore assumes a four-character year.
            // Example: year '1402' yields '1402/01/01' and '1402/12/30', which are passed on as
            // '01/01' and '12/30'.
            string year = BrirariaUtility.TodayDate()[4].ToString();

            string beginDate = string.Format("{0}/{1}", year, "01/01");

            string endDate = string.Format("{0}/{1}", year, "12/30");

            // Four layers open here, closed by Base, Adam, Hierarchy and SelfApprove; the
            // outermost layer turns the filtered rows into a single Count column.
            str.Append("SELECT Count(*) Count FROM ( \n ");

            str.Append("SELECT * FROM ( \n ");

            str.Append("SELECT * FROM ( \n ");

            str.Append("SELECT * FROM ( \n ");

            if (pageKind == 1)
            {
                str.Append(Vacation.CreateQueryForGetVacationRequests(year, String.Empty, beginDate.Substring(5, 5), endDate.Substring(5, 5), false, true));
            }
            if (pageKind == 2)
            {
                str.Append(Mission.CreateQueryForGetMissionRequests(year, String.Empty, beginDate.Substring(5, 5), endDate.Substring(5, 5), false, true));
            }
            if (pageKind == 4)
            {

                // Only this count query passes true as the last ExtraWork argument; the list
                // builders pass false.
                str.Append(ExtraWork.CreateQueryForGetExtraWorkRequests(year, String.Empty, beginDate.Substring(5, 5), endDate.Substring(5, 5), false, true, true));
            }
            if (pageKind == 3)
            {

                str.Append(IoInfo.CreateQueryForGetIoRequests(year, String.Empty, beginDate.Substring(5, 5), endDate.Substring(5, 5), false, true));
            }
            if (pageKind == 5)
            {
                str.Append(EspecificExtraWork.CreateQueryForGetEspesificExtraWorkRequests(year, String.Empty, beginDate.Substring(5, 5), endDate.Substring(5, 5), false, true));
            }

            str.Append(") Base \n ");

            str.Append(CreateQueryForAdameMoshahede());

            str.Append(") Adam \n ");

            str.Append(CreateQueryForDoHierarchy(hierarchyCode, pageKind, true, false, false));

            str.Append(") Hierarchy \n ");

            str.Append(CreateQueryForSelfApproved(approvedCode, false));

            str.Append(") SelfApprove \n ");

            // Only statuses 0 and 4, and those above 5 other than 10 and 11, are counted. For
            // example, 5 and 10 are left out, while 6, 9 and 12 are counted. The DROP TABLE
            // statements in the same batch remove #manager, and #tempSection when it was created,
            // so a later SELECT INTO on the same session does not find the tables already there.
            str.Append("WHERE status = 0 OR status = 4 OR (status > 5 AND status <> 10 AND status <> 11) ");
            str.Append("drop table #manager ");
            if (withTempTable)
                str.Append("drop table #tempSection");
            return str.ToString();
        }

        /// <summary>
        /// Returns the same filtered rows as the count query rather than their number: the same
        /// #Manager shape, the current-year range, onlyCanApproved true and the same status filter.
        /// There is no #tempSection option, and ExtraWork gets false as its last argument.
        /// </summary>
        public static string CreateQueryGetRequestListForManger(int pageKind, int hierarchyCode, int approvedCode)
        {
            StringBuilder str = new StringBuilder();

            str.Append("SELECT adminPermission, sectionCode, perno, statusCode , pageKind, Code INTO #Manager \n ");
            str.Append("FROM " + DbName + "..webSection ws \n ");
            str.Append("LEFT OUTER JOIN " + DbName + "..webSectionDetail wsd ON ws.id = wsd.WebSectionID \n ");
            str.Append("WHERE perno = @AdminPerno \n ");

            // The same current-year range as the count query: element 4 of TodayDate() as the
            // year, from '01/01' to '12/30'.
            string year = BrirariaUtility.TodayDate()[4].ToString();

            string beginDate = string.Format("{0}/{1}", year, "01/01");

            string endDate = string.Format("{0}/{1}", year, "12/30");

            str.Append("SELECT * FROM ( \n ");

            str.Append("SELECT * FROM ( \n ");

            str.Append("SELECT * FROM ( \n ");

            str.Append("SELECT * FROM ( \n ");

            if (pageKind == 1)
            {
                str.Append(Vacation.CreateQueryForGetVacationRequests(year, String.Empty, beginDate.Substring(5, 5), endDate.Substring(5, 5), false, true));
            }
            if (pageKind == 2)
            {
                str.Append(Mission.CreateQueryForGetMissionRequests(year, String.Empty, beginDate.Substring(5, 5), endDate.Substring(5, 5), false, true));
            }
            if (pageKind == 4)
            {

                str.Append(ExtraWork.CreateQueryForGetExtraWorkRequests(year, String.Empty, beginDate.Substring(5, 5), endDate.Substring(5, 5), false, true, false));
            }
            if (pageKind == 3)
            {

                str.Append(IoInfo.CreateQueryForGetIoRequests(year, String.Empty, beginDate.Substring(5, 5), endDate.Substring(5, 5), false, true));
            }
            if (pageKind == 5)
            {
                str.Append(EspecificExtraWork.CreateQueryForGetEspesificExtraWorkRequests(year, String.Empty, beginDate.Substring(5, 5), endDate.Substring(5, 5), false, true));
            }

            str.Append(") Base \n ");

            str.Append(CreateQueryForAdameMoshahede());

            str.Append(") Adam \n ");

            str.Append(CreateQueryForDoHierarchy(hierarchyCode, pageKind, true, false, false));

            str.Append(") Hierarchy \n ");

            str.Append(CreateQueryForSelfApproved(approvedCode, false));

            str.Append(") SelfApprove \n ");

            // The same pending-status filter as the count query, applied to the outermost layer.
            str.Append("WHERE status = 0 OR status = 4 OR (status > 5 AND status <> 10 AND status <> 11) ");

            return str.ToString();
        }

        /// <summary>
        /// Builds a batch that fills #TempTable with every request of one pageKind in the date
        /// range. It creates no #Manager and applies no permission, chain or self-approval clause;
        /// only the caller's status predicate filters Base. The date splitting across two years
        /// works as in CreateQueryGetRequestForManger.
        /// </summary>
        public static string CreateQueryGetRequestForAdmin(
                                int pageKind,
                                string section,
                                string beginDate,
                                string endDate,
                                string status
                                )
        {
            StringBuilder str = new StringBuilder();

            string year1 = beginDate.Substring(0, 4);
            string year2 = endDate.Substring(0, 4);

            bool multiYear = BrirariaUtility.IsMultiYear(year1, year2);

            // Only two layers are used here, closed by Base and result.
            str.Append("SELECT * INTO #TempTable FROM ( \n ");

            str.Append("SELECT * FROM ( \n ");

            if (pageKind == 1)
            {
                // editByMe and the trailing flag are passed as false to every request builder in
                // this method.
                if (!multiYear)
                    str.Append(Vacation.CreateQueryForGetVacationRequests(year1, section, beginDate.Substring(5, 5), endDate.Substring(5, 5), false, false));
                else
                {
                    str.Append(Vacation.CreateQueryForGetVacationRequests(year1, section, beginDate.Substring(5, 5), "12/30", false, false));
                    str.Append("UNION \n ");
                    str.Append(Vacation.CreateQueryForGetVacationRequests(year2, section, "01/01", endDate.Substring(5, 5), false, false));
                }
            }
            if (pageKind == 2)
            {
                if (!multiYear)
                    str.Append(Mission.CreateQueryForGetMissionRequests(year1, section, beginDate.Substring(5, 5), endDate.Substring(5, 5), false, false));
                else
                {
                    str.Append(Mission.CreateQueryForGetMissionRequests(year1, section, beginDate.Substring(5, 5), "12/30", false, false));
                    str.Append("UNION \n ");
                    str.Append(Mission.CreateQueryForGetMissionRequests(year2, section, "01/01", endDate.Substring(5, 5), false, false));
                }
            }
            if (pageKind == 4)
            {
                if (!multiYear)
                    str.Append(ExtraWork.CreateQueryForGetExtraWorkRequests(year1, section, beginDate.Substring(5, 5), endDate.Substring(5, 5), false, false, false));
                else
                {
                    str.Append(ExtraWork.CreateQueryForGetExtraWorkRequests(year1, section, beginDate.Substring(5, 5), "12/30", false, false, false));
                    str.Append("UNION \n ");
                    str.Append(ExtraWork.CreateQueryForGetExtraWorkRequests(year2, section, "01/01", endDate.Substring(5, 5), false, false, false));
                }
            }
            if (pageKind == 3)
            {
                if (!multiYear)
                    str.Append(IoInfo.CreateQueryForGetIoRequests(year1, section, beginDate.Substring(5, 5), endDate.Substring(5, 5), false, false));
                else
                {
                    str.Append(IoInfo.CreateQueryForGetIoRequests(year1, section, beginDate.Substring(5, 5), "12/30", false, false));
                    str.Append("UNION \n ");
                    str.Append(IoInfo.CreateQueryForGetIoRequests(year2, section, "01/01", endDate.Substring(5, 5), false, false));
                }
            }
            if (pageKind == 5)
            {
                if (!multiYear)
                    str.Append(EspecificExtraWork.CreateQueryForGetEspesificExtraWorkRequests(year1, section, beginDate.Substring(5, 5), endDate.Substring(5, 5), false, false));
                else
                {
                    str.Append(EspecificExtraWork.CreateQueryForGetEspesificExtraWorkRequests(year1, section, beginDate.Substring(5, 5), "12/30", false, false));
                    str.Append("UNION \n ");
                    str.Append(EspecificExtraWork.CreateQueryForGetEspesificExtraWorkRequests(year2, section, "01/01", endDate.Substring(5, 5), false, false));
                }
            }

            str.Append(") Base \n ");

            str.Append("WHERE " + status + " \n ");

            str.Append(") result \n ");

            return str.ToString();
        }

        /// <summary>
        /// Works like CreateQueryGetRequestForManger for admins who are not bound to a section.
        /// #Manager is built directly from the admin's webSection and detail rows, and the
        /// visibility layer is left out. The chain and self-approval clauses run in free-of-group
        /// mode, matching '-1' sections instead of SECTION prefixes. Four layers are closed by
        /// Base, Hierarchy, ApprovedCode and result, and the status predicate is again inserted as
        /// SQL text.
        /// </summary>
        public static string CreateQueryGetrequestForFreeOfGroupManger(
                                 int pageKind,
                                 string section,
                                 string beginDate,
                                 string endDate,
                                 int hierarchyCode,
                                 int approvedCode,
                                 bool editByMe,
                                 bool onlyCanApproved,
                                 string status)
        {
            StringBuilder str = new StringBuilder();

            string year1 = beginDate.Substring(0, 4);
            string year2 = endDate.Substring(0, 4);

            bool multiYear = BrirariaUtility.IsMultiYear(year1, year2);

            str.Append("SELECT adminPermission, sectionCode, perno, statusCode, pageKind, Code INTO #Manager \n ");
            str.Append("FROM " + DbName + "..webSection ws \n ");
            str.Append("LEFT OUTER JOIN " + DbName + "..webSectionDetail wsd ON ws.id = wsd.WebSectionID \n ");
            str.Append("WHERE perno = @AdminPerno \n ");

            str.Append("SELECT * INTO #TempTable FROM ( \n ");

            str.Append("SELECT * FROM ( \n ");

            str.Append("SELECT * FROM ( \n ");

            str.Append("SELECT * FROM ( \n ");

            if (pageKind == 1)
            {
                // The trailing false is passed to every request builder in this method; the
                // section-bound list passes true.
                if (!multiYear)
                    str.Append(Vacation.CreateQueryForGetVacationRequests(year1, section, beginDate.Substring(5, 5), endDate.Substring(5, 5), editByMe, false));
                else
                {
                    str.Append(Vacation.CreateQueryForGetVacationRequests(year1, section, beginDate.Substring(5, 5), "12/30", editByMe, false));
                    str.Append("UNION \n ");
                    str.Append(Vacation.CreateQueryForGetVacationRequests(year2, section, "01/01", endDate.Substring(5, 5), editByMe, false));
                }
            }
            if (pageKind == 2)
            {
                if (!multiYear)
                    str.Append(Mission.CreateQueryForGetMissionRequests(year1, section, beginDate.Substring(5, 5), endDate.Substring(5, 5), editByMe, false));
                else
                {
                    str.Append(Mission.CreateQueryForGetMissionRequests(year1, section, beginDate.Substring(5, 5), "12/30", editByMe, false));
                    str.Append("UNION \n ");
                    str.Append(Mission.CreateQueryForGetMissionRequests(year2, section, "01/01", endDate.Substring(5, 5), editByMe, false));
                }
            }
            if (pageKind == 4)
            {
                if (!multiYear)
                    str.Append(ExtraWork.CreateQueryForGetExtraWorkRequests(year1, section, beginDate.Substring(5, 5), endDate.Substring(5, 5), editByMe, false, false));
                else
                {
                    str.Append(ExtraWork.CreateQueryForGetExtraWorkRequests(year1, section, beginDate.Substring(5, 5), "12/30", editByMe, false, false));
                    str.Append("UNION \n ");
                    str.Append(ExtraWork.CreateQueryForGetExtraWorkRequests(year2, section, "01/01", endDate.Substring(5, 5), editByMe, false, false));
                }
            }
            if (pageKind == 3)
            {
                if (!multiYear)
                    str.Append(IoInfo.CreateQueryForGetIoRequests(year1, section, beginDate.Substring(5, 5), endDate.Substring(5, 5), editByMe, false));
                else
                {
                    str.Append(IoInfo.CreateQueryForGetIoRequests(year1, section, beginDate.Substring(5, 5), "12/30", editByMe, false));
                    str.Append("UNION \n ");
                    str.Append(IoInfo.CreateQueryForGetIoRequests(year2, section, "01/01", endDate.Substring(5, 5), editByMe, false));
                }
            }
            if (pageKind == 5)
            {
                if (!multiYear)
                    str.Append(EspecificExtraWork.CreateQueryForGetEspesificExtraWorkRequests(year1, section, beginDate.Substring(5, 5), endDate.Substring(5, 5), editByMe, false));
                else
                {
                    str.Append(EspecificExtraWork.CreateQueryForGetEspesificExtraWorkRequests(year1, section, beginDate.Substring(5, 5), "12/30", editByMe, false));
                    str.Append("UNION \n ");
                    str.Append(EspecificExtraWork.CreateQueryForGetEspesificExtraWorkRequests(year2, section, "01/01", endDate.Substring(5, 5), editByMe, false));
                }
            }

            str.Append(") Base \n ");

            // The caller's onlyCanApproved and isFreeOfGroupManager true, so #Manager rows are
            // matched without regard to SECTION.
            str.Append(CreateQueryForDoHierarchy(hierarchyCode, pageKind, onlyCanApproved, true, editByMe));

            str.Append(") Hierarchy \n ");

            str.Append(CreateQueryForSelfApproved(approvedCode, true));

            str.Append(") ApprovedCode \n ");

            str.Append("WHERE " + status + " \n ");
            str.Append(") result \n ");

            return str.ToString();
        }

        /// <summary>
        /// Counts the current year's requests a free-of-group admin can approve, using the
        /// pending-status filter of CreateQueryGetRequestCountForManger. There are three layers,
        /// closed by Base, Hierarchy and SelfApprove, with no visibility layer, and the chain
        /// clause runs with onlyCanApproved and isFreeOfGroupManager both true.
        /// </summary>
        public static string CreateQueryGetRequestCountForFreeOfGroupManager(int pageKind, int hierarchyCode, int approvedCode)
        {
            StringBuilder str = new StringBuilder();

            str.Append("SELECT adminPermission, sectionCode, perno, statusCode, pageKind, Code INTO #Manager \n ");
            str.Append("FROM " + DbName + "..webSection ws \n ");
            str.Append("LEFT OUTER JOIN " + DbName + "..webSectionDetail wsd ON ws.id = wsd.WebSectionID \n ");
            str.Append("WHERE perno = @AdminPerno \n ");

            string year = BrirariaUtility.TodayDate()[4].ToString();

            string beginDate = string.Format("{0}/{1}", year, "01/01");

            string endDate = string.Format("{0}/{1}", year, "12/30");

            str.Append("SELECT Count(*) Count FROM ( \n ");

            str.Append("SELECT * FROM ( \n ");

            str.Append("SELECT * FROM ( \n ");

            if (pageKind == 1)
            {
                str.Append(Vacation.CreateQueryForGetVacationRequests(year, String.Empty, beginDate.Substring(5, 5), endDate.Substring(5, 5), false, false));
            }
            if (pageKind == 2)
            {
                str.Append(Mission.CreateQueryForGetMissionRequests(year, String.Empty, beginDate.Substring(5, 5), endDate.Substring(5, 5), false, false));
            }
            if (pageKind == 4)
            {

                str.Append(ExtraWork.CreateQueryForGetExtraWorkRequests(year, String.Empty, beginDate.Substring(5, 5), endDate.Substring(5, 5), false, false, false));
            }
            if (pageKind == 3)
            {

                str.Append(IoInfo.CreateQueryForGetIoRequests(year, String.Empty, beginDate.Substring(5, 5), endDate.Substring(5, 5), false, false));
            }
            if (pageKind == 5)
            {

                str.Append(EspecificExtraWork.CreateQueryForGetEspesificExtraWorkRequests(year, String.Empty, beginDate.Substring(5, 5), endDate.Substring(5, 5), false, false));
            }

            str.Append(") Base \n ");

            str.Append(CreateQueryForDoHierarchy(hierarchyCode, pageKind, true, true, false));

            str.Append(") Hierarchy \n ");

            str.Append(CreateQueryForSelfApproved(approvedCode, true));

            str.Append(") SelfApprove \n ");

            str.Append("WHERE status = 0 OR status = 4 OR (status > 5 AND status <> 10 AND status <> 11) ");

            return str.ToString();
        }

        public static string CreateQueryForGetAdminApprovmentDegree(string perno, string section, string status, int pageKind, int code)
        {
            StringBuilder str = new StringBuilder();

            str.Append("SELECT MIN(statusCode) \n ");
            str.Append("FROM " + DbName + "..webSection ws \n ");
            str.Append("INNER JOIN " + DbName + "..webSectionDetail wsd ON ws.Id = wsd.webSectionId \n ");
            // The subquery finds @perno's own webSection code covering @section. Candidate rows
            // must have a sectionCode that prefixes that code, meaning the same section or a
            // shorter ancestor code. If @perno has two covering codes, the scalar subquery returns
            // several rows, which SQL Server reports as an error, and this method has no catch of
            // its own.
            str.Append("WHERE (SELECT sectionCode \n ");
            str.Append("FROM " + DbName + "..webSection \n ");
            str.Append("WHERE perno = @perno AND \n ");
            str.Append("LTRIM(RTRIM(@section)) LIKE LTRIM(RTRIM(sectionCode)) + '%') \n ");
            str.Append("LIKE LTRIM(RTRIM(sectionCode)) + '%' AND \n ");
            // A row qualifies at exactly @status only when it belongs to a section other than
            // @perno's own; a row above @status qualifies from any covering code. Example: @perno
            // at '12' and @status 3, with rows '1' at 3 and '12' at 5; both qualify and MIN gives
            // 3.
            str.Append("pageKind = " + pageKind.ToString() + " AND Code = " + code.ToString() + " AND ((statusCode = @status AND \n ");
            str.Append("RTRIM(LTRIM(sectionCode)) != (SELECT sectionCode FROM " + DbName + "..webSection \n ");
            str.Append("WHERE perno = @perno AND RTRIM(LTRIM(@section)) LIKE RTRIM(LTRIM(sectionCode)) + '%')) OR" +
                                 "(statusCode > @status AND \n ");
            str.Append("(SELECT sectionCode FROM " + DbName + "..webSection \n ");
            str.Append("WHERE perno = @perno AND RTRIM(LTRIM(@section)) LIKE RTRIM(LTRIM(sectionCode)) + '%') " +
                                 "LIKE RTRIM(LTRIM(sectionCode)) + '%') ) \n ");

            // Null arguments are replaced by empty strings, so each parameter always carries a
            // value.
            SqlParameter[] param =  {new SqlParameter { ParameterName = "perno", Value = (object)perno ?? string.Empty }, 
                                     new SqlParameter { ParameterName = "section", Value = (object)section ?? string.Empty }, 
                                     new SqlParameter { ParameterName = "status", Value = (object)status ?? string.Empty } };

            string result = BrirariaDbConnection.BrirariaExecuteScalarWithParameters(str.ToString(), param);

            return string.IsNullOrEmpty(result) ? string.Empty : result;
        }

        public static int GetMangerApprovmentDegreeForSection(string perno, string section, int pageKind, int type)
        {
            StringBuilder str = new StringBuilder();

            str.Append("SELECT ISNULL(wsd.statusCode, 0) \n ");
            str.Append("FROM " + DbName + "..webSection ws \n ");
            str.Append("INNER JOIN " + DbName + "..webSectionDetail wsd ON ws.id = wsd.webSectionID \n ");
            str.Append("WHERE ws.Perno = @perno AND LTRIM(RTRIM(ws.sectionCode)) = LTRIM(RTRIM(@section)) AND wsd.pageKind = @pageKind AND wsd.Code = @type \n ");

            SqlParameter[] param =  {new SqlParameter { ParameterName = "perno", Value = perno }, 
                                     new SqlParameter { ParameterName = "section", Value = section }, 
                                     new SqlParameter { ParameterName = "pageKind", Value = pageKind }, 
                                     new SqlParameter { ParameterName = "type", Value = type } };

            string result = BrirariaDbConnection.BrirariaExecuteScalarWithParameters(str.ToString(), param);

            // A non-empty result that is not numeric would make Convert.ToInt32 throw, and this
            // method does not catch it.
            return string.IsNullOrEmpty(result) ? 0 : Convert.ToInt32(result);
        }

        public static string GetApproveDegreeForvacation(string perno, int pageKind, string section, string type, string status, string pagePerno)
        {
            // permissionNumber is the adminPermission position read for each pageKind: 35, 37, 39,
            // 41 and 67 for kinds 1 to 5. Any other kind leaves it at 0.
            int permissionNumber = 0;
            if (pageKind == 1)
                permissionNumber = 35;
            if (pageKind == 2)
                permissionNumber = 37;
            if (pageKind == 3)
                permissionNumber = 39;
            if (pageKind == 4)
                permissionNumber = 41;
            if (pageKind == 5)
                permissionNumber = 67;

            StringBuilder strFlow = new StringBuilder();

            try
            {
                strFlow.Append("SELECT TOP 1 statusCode \n ");
                strFlow.Append("FROM " + DbName + "..webSection ws \n ");
                strFlow.Append("INNER JOIN " + DbName + "..webSectionDetail wsd ON ws.id = wsd.webSectionID \n ");
                // Candidate rows are @perno's rows for this kind and @type in a section that
                // prefixes @section or is '-1', with statusCode strictly above @status.
                strFlow.Append("WHERE PERNO = @perno AND pageKind = " + pageKind.ToString() + " AND Code = @type AND \n ");
                strFlow.Append("      (LTRIM(RTRIM(@section)) LIKE LTRIM(RTRIM(sectionCode)) + '%' OR (LTRIM(RTRIM(sectionCode)) = '-1')) AND \n ");
                strFlow.Append("\t    statusCode > @status AND \n ");

                // The permission character comes from each candidate row's own adminPermission. A
                // 0 accepts the row outright; a 1 adds the chain rules that follow.
                strFlow.Append("\t  ((substring(ws.adminPermission," + permissionNumber.ToString() + ",1) = 0 AND 1=1) \n ");
                strFlow.Append("    OR \n ");
                strFlow.Append("    (substring(ws.adminPermission," + permissionNumber.ToString() + ",1) = 1 \n ");
                strFlow.Append("    AND \n ");

                // If @pagePerno has no matching detail row, the candidate must be the next step:
                // its trimmed sectionCode followed by statusCode equals the first candidate sorted
                // by sectionCode DESC, then statusCode. Example: @status 2 with rows '12' at 3 and
                // 4 gives '123'.
                strFlow.Append("\t  ((@pagePerno NOT IN (SELECT perno \n ");
                strFlow.Append("\t                                FROM " + DbName + "..webSection ws \n ");
                strFlow.Append("\t                                INNER JOIN " + DbName + "..webSectionDetail wsd ON ws.id = wsd.webSectionID \n ");
                strFlow.Append(" \t \t\t                        WHERE  LTRIM(RTRIM(@section)) Like LTRIM(RTRIM(sectionCode)) + '%' AND pageKind = " + pageKind.ToString() + " AND Code = @type) \n ");

                strFlow.Append("\t    AND\t\n ");

                strFlow.Append("\t    LTRIM(RTRIM(sectionCode))  + convert(varchar, statusCode) =  (SELECT TOP 1 LTRIM(RTRIM(sectionCode)) + convert(varchar, statusCode) statusSection \n ");
                strFlow.Append("\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t  FROM " + DbName + "..webSection ws \n ");
                strFlow.Append("\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t  INNER JOIN " + DbName + "..webSectionDetail wsd ON ws.id = wsd.webSectionID \n ");
                strFlow.Append(" \t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t  WHERE  (LTRIM(RTRIM(@section)) Like LTRIM(RTRIM(sectionCode)) + '%') AND pageKind = " + pageKind.ToString() + " AND Code = @type AND statusCode > @status \n ");
                strFlow.Append(" \t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t  ORDER BY  sectionCode DESC, statusCode) \n ");
                strFlow.Append("\t   ) \n ");
                strFlow.Append("\t   OR \n ");
                // If @pagePerno has its own entry, the same next-step test applies at @status 6 to
                // 9. At 0 or 4 the rules depend on whether @perno is @pagePerno, as described
                // below.
                strFlow.Append("\t   (@pagePerno IN (SELECT perno \u0008 ");
                strFlow.Append("\t\t\t\t\t            FROM " + DbName + "..webSection ws \n ");
                strFlow.Append("\t\t\t\t\t            INNER JOIN " + DbName + "..webSectionDetail wsd ON ws.id = wsd.webSectionID \n ");
                strFlow.Append(" \t \t\t\t\t            WHERE  LTRIM(RTRIM(@section)) Like LTRIM(RTRIM(sectionCode)) + '%' AND pageKind = " + pageKind.ToString() + " AND Code = @type) \n ");
                strFlow.Append("\t\tAND \n ");
                strFlow.Append("\t\t( ((@status >= 6 AND @status <= 9) \n ");
                strFlow.Append("\t\t   AND \n ");
                strFlow.Append("\t\t   LTRIM(RTRIM(sectionCode))  + convert(varchar, statusCode) =  (SELECT TOP 1 LTRIM(RTRIM(sectionCode)) +  convert(varchar, statusCode) statusSection \n ");
                strFlow.Append("                                                                       FROM " + DbName + "..webSection ws \n ");
                strFlow.Append("                                                                       INNER JOIN " + DbName + "..webSectionDetail wsd ON ws.id = wsd.webSectionID \n ");
                strFlow.Append("  \t\t\t\t\t\t\t\t\t                                 WHERE  (LTRIM(RTRIM(@section)) Like LTRIM(RTRIM(sectionCode)) + '%' ) AND pageKind = " + pageKind.ToString() + " AND Code = @type AND statusCode > @status \n ");
                strFlow.Append("  \t\t\t\t\t\t\t\t\t\t                             ORDER BY  sectionCode DESC, statusCode) \n ");
                strFlow.Append("\t\t  ) \n ");

                strFlow.Append("\t\t  OR \n ");

                strFlow.Append("\t\t  ((@status = 0  OR @status = 4) \n ");
                strFlow.Append("\t\t   AND \n ");

                // When @pagePerno equals @perno, any candidate row is accepted, so the person's
                // own request at status 0 or 4 returns their most specific step above @status.
                strFlow.Append("\t\t   ((@pagePerno = @perno AND 1=1) \n ");
                strFlow.Append("\t\t    OR \n ");

                strFlow.Append("\t\t    (@pagePerno != @perno \n ");
                strFlow.Append("\t\t\t AND \n ");

                strFlow.Append("\t\t     (( \n ");
                // Another person must hold @pagePerno's own step, taken from its TOP 1 covering or
                // '-1' row by sectionCode DESC. The section must be the nearest covering code
                // shorter than @pagePerno's, or '-1'.
                strFlow.Append("\t\t      (statusCode = (SELECT TOP 1 statusCode \n ");

                strFlow.Append("\t\t\t \t\t         FROM  " + DbName + "..webSection ws \n ");
                strFlow.Append(" \t\t\t \t\t         LEFT OUTER JOIN " + DbName + "..webSectionDetail wsd ON ws.id = wsd.WebSectionID \n");
                strFlow.Append(" \t\t\t \t\t         WHERE (LTRIM(RTRIM(@section)) LIKE LTRIM(RTRIM(sectionCode)) + '%' OR LTRIM(RTRIM(sectionCode)) = '-1') AND pageKind = " + pageKind.ToString() + " AND code = @type AND perno = @pagePerno ORDER BY sectionCode DESC) \n ");
                strFlow.Append("\t\t\t   AND \n ");
                strFlow.Append("\t\t\t   (LTRIM(RTRIM(sectionCode)) = (SELECT TOP 1 sectionCode \n ");
                strFlow.Append(" \t\t\t \t\t\t\t\t\t\t\t FROM " + DbName + "..webSection ws \n ");
                strFlow.Append("\t\t\t \t\t\t\t\t\t\t\t LEFT OUTER JOIN " + DbName + "..webSectionDetail wsd ON ws.id = wsd.WebSectionID \n ");
                strFlow.Append(" \t\t\t \t\t\t\t\t\t\t\t WHERE (LTRIM(RTRIM(@section)) LIKE LTRIM(RTRIM(sectionCode)) + '%' ) AND pageKind = " + pageKind.ToString() + " AND code = @type AND \n ");
                strFlow.Append("\t\t\t\t\t\t\t\t\t\t\t       LEN(LTRIM(RTRIM(sectionCode))) < (SELECT TOP 1 LEN(LTRIM(RTRIM(sectionCode))) \n ");
                strFlow.Append(" \t\t\t \t\t\t\t\t\t\t\t   \t\t\t\t\t\t\t\t\t     FROM " + DbName + "..webSection ws \n ");
                strFlow.Append(" \t\t\t \t\t\t\t\t\t\t\t   \t\t\t\t\t\t\t\t\t     LEFT OUTER JOIN " + DbName + "..webSectionDetail wsd ON ws.id = wsd.WebSectionID \n ");
                strFlow.Append(" \t\t\t \t\t\t\t\t\t\t\t   \t\t\t\t\t\t\t\t\t     WHERE (LTRIM(RTRIM(@section)) LIKE LTRIM(RTRIM(sectionCode)) + '%' OR LTRIM(RTRIM(sectionCode)) = '-1' ) AND pageKind = " + pageKind.ToString() + " AND code = @type AND perno = @pagePerno \n ");
                strFlow.Append(" \t\t\t \t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t     ORDER BY sectionCode DESC, statusCode) \n ");
                strFlow.Append("\t\t\t \t\t\t\t\t\t\t\t ORDER BY sectionCode DESC \n ");
                strFlow.Append("\t\t\t \t\t\t\t\t\t\t    ) \n ");
                strFlow.Append("\t\t\t    OR LTRIM(RTRIM(sectionCode)) = '-1' \n ");
                strFlow.Append(" \t\t\t   ) \n ");
                strFlow.Append("\t\t\t  ) \n ");
                strFlow.Append("\t\t\t ) \n ");

                strFlow.Append("\t\t\t OR \n ");
                // Or the candidate holds one step above @pagePerno's own. If @pagePerno is at step
                // 2, only a statusCode of 3 matches, either at the same code length as
                // @pagePerno's covering code or at the nearest shorter code that also holds that
                // step.
                strFlow.Append("\t\t\t (statusCode = (SELECT TOP 1 statusCode \n ");
                strFlow.Append(" \t\t\t\t\t\t    FROM " + DbName + "..webSection ws \n ");
                strFlow.Append(" \t\t\t\t\t\t    LEFT OUTER JOIN " + DbName + "..webSectionDetail wsd ON ws.id = wsd.WebSectionID \n");
                strFlow.Append(" \t\t\t\t\t\t    WHERE (LTRIM(RTRIM(@section)) LIKE LTRIM(RTRIM(sectionCode)) + '%' OR LTRIM(RTRIM(sectionCode)) = '-1') AND pageKind = " + pageKind.ToString() + " AND code = @type AND perno = @pagePerno ORDER BY sectionCode DESC) + 1 \n ");
                strFlow.Append("              AND \n ");
                strFlow.Append("\t\t\t  (LTRIM(RTRIM(sectionCode)) = (SELECT TOP 1 sectionCode \n ");
                strFlow.Append("            \t\t\t                    FROM " + DbName + "..webSection ws \n ");
                strFlow.Append("            \t\t\t                    LEFT OUTER JOIN  " + DbName + "..webSectionDetail wsd ON ws.id = wsd.WebSectionID \n ");
                strFlow.Append("            \t\t\t                    WHERE (LTRIM(RTRIM(@section)) LIKE LTRIM(RTRIM(sectionCode)) + '%' ) AND pageKind = " + pageKind.ToString() + " AND code = @type AND \n ");
                strFlow.Append("\t\t\t\t\t\t\t\t\t\t\t       LEN(LTRIM(RTRIM(sectionCode))) = (SELECT TOP 1 LEN(LTRIM(RTRIM(sectionCode))) \n ");
                strFlow.Append("            \t\t\t\t\t\t\t\t\t\t\t\t\t\t                 FROM " + DbName + "..webSection ws \n ");
                strFlow.Append("            \t\t\t\t\t\t\t\t\t\t\t\t\t\t                 LEFT OUTER JOIN " + DbName + "..webSectionDetail wsd ON ws.id = wsd.WebSectionID \n ");
                strFlow.Append("            \t\t\t\t\t\t\t\t\t\t\t\t\t\t                 WHERE (LTRIM(RTRIM(@section)) LIKE LTRIM(RTRIM(sectionCode)) + '%' OR LTRIM(RTRIM(sectionCode)) = '-1' ) AND pageKind = " + pageKind.ToString() + " AND code = @type  AND perno = @pagePerno \n ");
                strFlow.Append(" \t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t                 ORDER BY sectionCode DESC, statusCode) \n ");
                strFlow.Append(" \t\t\t\t\t\t\t\t\t\t\tORDER BY sectionCode DESC \n ");
                strFlow.Append("\t\t\t\t\t\t\t\t\t\t   ) \n ");

                strFlow.Append(" \t\t\t   OR \n ");
                strFlow.Append(" \t\t\t   (LTRIM(RTRIM(sectionCode)) = (SELECT TOP 1 sectionCode \n ");
                strFlow.Append("                \t\t\t\t\t\t\t FROM " + DbName + "..webSection ws \n ");
                strFlow.Append("                \t\t\t\t\t\t\t LEFT OUTER JOIN " + DbName + "..webSectionDetail wsd ON ws.id = wsd.WebSectionID \n ");
                strFlow.Append("                \t\t\t\t\t\t\t WHERE (LTRIM(RTRIM(@section)) LIKE LTRIM(RTRIM(sectionCode)) + '%' ) AND pageKind = " + pageKind.ToString() + "  AND code = @type AND \n ");
                strFlow.Append("\t\t\t\t\t\t\t\t\t\t\t        LEN(LTRIM(RTRIM(sectionCode))) < (SELECT TOP 1 LEN(LTRIM(RTRIM(sectionCode))) \n ");
                strFlow.Append(" \t\t\t    \t\t\t\t\t\t\t \t\t\t\t\t\t\t\t\t\t FROM " + DbName + "..webSection ws \n ");
                strFlow.Append("                \t\t\t\t\t\t\t \t\t\t\t\t\t\t\t\t\t LEFT OUTER JOIN  " + DbName + "..webSectionDetail wsd ON ws.id = wsd.WebSectionID \n ");
                strFlow.Append("                \t\t\t\t\t\t\t \t\t\t\t\t\t\t\t\t\t WHERE (LTRIM(RTRIM(@section)) LIKE LTRIM(RTRIM(sectionCode)) + '%' OR LTRIM(RTRIM(sectionCode)) = '-1') AND pageKind = " + pageKind.ToString() + " AND code = @type  AND perno = @pagePerno \n ");
                strFlow.Append(" \t\t\t    \t\t\t\t\t\t\t \t\t\t\t\t\t\t\t\t\t ORDER BY sectionCode DESC, statusCode) \n ");
                strFlow.Append(" \t\t\t    \t\t\t\t\t\t\t ORDER BY sectionCode DESC \n ");
                strFlow.Append(" \t\t\t\t\t                        ) \n ");

                strFlow.Append("\t\t\t\tAND \n ");

                strFlow.Append("\t\t\t\tLTRIM(RTRIM(sectionCode)) = (SELECT TOP 1 sectionCode \n ");
                strFlow.Append("\t\t\t\t                             FROM " + DbName + "..webSection ws \n ");
                strFlow.Append("             \t\t\t\t    \t         LEFT OUTER JOIN " + DbName + "..webSectionDetail wsd ON ws.id = wsd.WebSectionID \n ");
                strFlow.Append("             \t\t\t\t    \t         WHERE (LTRIM(RTRIM(@section)) LIKE LTRIM(RTRIM(sectionCode)) + '%' ) AND pageKind = " + pageKind.ToString() + "  AND code = @type AND \n ");
                strFlow.Append("\t\t\t\t\t\t\t\t\t\t\t       LEN(LTRIM(RTRIM(sectionCode))) <= (SELECT TOP 1 LEN(LTRIM(RTRIM(sectionCode))) \n ");
                strFlow.Append("             \t\t\t\t    \t   \t\t\t\t\t\t\t\t\t\t\t\t  FROM " + DbName + "..webSection ws \n ");
                strFlow.Append("             \t\t\t\t    \t   \t\t\t\t\t\t\t\t\t\t\t\t  LEFT OUTER JOIN  " + DbName + "..webSectionDetail wsd ON ws.id = wsd.WebSectionID \n ");
                strFlow.Append("             \t\t\t\t    \t   \t\t\t\t\t\t\t\t\t\t\t\t  WHERE (LTRIM(RTRIM(@section)) LIKE LTRIM(RTRIM(sectionCode)) + '%' OR LTRIM(RTRIM(sectionCode)) = '-1') AND pageKind = " + pageKind.ToString() + " AND code = @type AND perno = @pagePerno \n ");
                strFlow.Append("             \t\t\t\t    \t   \t\t\t\t\t\t\t\t\t\t\t\t  ORDER BY sectionCode DESC, statusCode) \n ");
                strFlow.Append("            \t\t\t\t\t\t\t\t\t   AND statusCode = (SELECT TOP 1 statusCode \n ");
                strFlow.Append("             \t\t\t\t\t\t\t                             FROM " + DbName + "..webSection ws \n ");
                strFlow.Append("             \t\t\t\t\t\t\t                             LEFT OUTER JOIN " + DbName + "..webSectionDetail wsd ON ws.id = wsd.WebSectionID \n ");
                strFlow.Append("             \t\t\t\t\t\t\t                             WHERE (LTRIM(RTRIM(@section)) LIKE LTRIM(RTRIM(sectionCode)) + '%' OR LTRIM(RTRIM(sectionCode)) = '-1') AND pageKind = " + pageKind.ToString() + " AND code = @type AND perno = @pagePerno \n ");
                strFlow.Append("            \t\t\t\t\t\t\t\t\t                     ORDER BY sectionCode DESC) + 1 \n ");
                strFlow.Append("             \t\t\t\t    \t   \t\t ORDER BY sectionCode DESC \n ");
                strFlow.Append("            \t\t\t\t\t            ) \n ");

                strFlow.Append("               ) \n ");

                strFlow.Append("               OR LTRIM(RTRIM(sectionCode)) = '-1' \n ");

                strFlow.Append(" \t\t\t  ) \n ");

                strFlow.Append("\t\t\t ) \n ");
                strFlow.Append("\t\t\t) \n ");
                strFlow.Append("\t\t   ) \n ");
                strFlow.Append("\t\t  ) \n ");
                strFlow.Append("\t\t ) \n ");
                strFlow.Append("        ) \n ");
                strFlow.Append("       ) \n ");
                strFlow.Append("\t  ))) \n ");
                // Sorting by sectionCode DESC makes TOP 1 return the step from the most specific
                // qualifying section; among rows of one section the order is left to SQL Server.
                strFlow.Append("\t  ORDER BY sectionCode DESC \n ");

                SqlParameter[] param = {new SqlParameter { ParameterName = "perno", Value = (object)perno ?? string.Empty }, 
                                        new SqlParameter { ParameterName = "section", Value = (object)section ?? string.Empty }, 
                                        new SqlParameter { ParameterName = "pagePerno", Value = (object)pagePerno ?? string.Empty }, 
                                        new SqlParameter { ParameterName = "type", Value = (object)type ?? string.Empty }, 
                                        new SqlParameter { ParameterName = "status", Value = (object)status ?? string.Empty } };

                // Whatever the executor returns when no row qualifies is passed back unchanged.
                return BrirariaDbConnection.BrirariaExecuteScalarWithParameters(strFlow.ToString(), param);
            }
            catch (Exception)
            {
                // Any failure, from building the text to running the query, is reported as "0"
                // rather than thrown.
                return "0";
            }
        }

        public static bool PersonIsManager(string perno, string section)
        {
            StringBuilder str = new StringBuilder();
            try
            {
                str.Append("SELECT 1 FROM " + DbName + "..webSection ws ");
                str.Append("WHERE perno = @perno ");
                str.Append("AND LTRIM(RTRIM(@section)) Like LTRIM(RTRIM(sectionCode)) + '%' ");

                SqlParameter[] param = {new SqlParameter { ParameterName = "perno", Value = (object)perno ?? string.Empty }, 
                                        new SqlParameter { ParameterName = "section", Value = (object)section ?? string.Empty } };

                return BrirariaDbConnection.BrirariaExecuteScalarWithParameters(str.ToString(), param) == "1";
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool HasHierarchy(string perno, int hierarchyCode, string section)
        {
            StringBuilder str = new StringBuilder();
            try
            {
                str.Append("SELECT TOP 1 SUBSTRING(AdminPermission, " + hierarchyCode.ToString() + ", 1) ");
                str.Append("FROM  " + DbName + " ..webSection ws ");
                str.Append("WHERE perno = @perno AND ");
                // The ORDER BY is ascending, so among the covering codes, which are all prefixes
                // of one section, the shortest comes first; the other lookups in this file sort
                // DESC and take the most specific.
                str.Append("LTRIM(RTRIM(@section)) LIKE LTRIM(RTRIM(ws.sectionCode)) + '%' ORDER BY sectionCode ");

                SqlParameter[] param = {new SqlParameter { ParameterName = "perno", Value = (object)perno ?? string.Empty }, 
                                        new SqlParameter { ParameterName = "section", Value = (object)section ?? string.Empty } };

                // A null scalar converts to 0 and gives false; an empty or non-numeric one throws
                // and is caught below, also giving false.
                return Convert.ToInt32(BrirariaDbConnection.BrirariaExecuteScalarWithParameters(str.ToString(), param)) == 1;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the minutes between two date-time points as a non-negative count, whichever one
        /// comes first.
        /// </summary>
        public static int CalcHourlyRequestLenght(string beginDate, string endDate, string beginTime, string endTime)
        {
            // A date longer than five characters is cut to the five characters from index 5, so
            // '1402/03/15' becomes '03/15'; a five-character date is used as it is.
            if (beginDate.Length > 5)
                beginDate = beginDate.Substring(5, 5);

            if (endDate.Length > 5)
                endDate = endDate.Substring(5, 5);

            // Each point becomes (Date2Day - 1) * 1440, plus hours * 60, plus minutes, with times
            // read as two digits at positions 0-1 and 3-4. Example on one day: '08:30' gives 510
            // and '12:15' gives 735, so the result is 225. '24:00' gives 1440 minutes, the end of
            // that day.
            int firstMinute = ((BrirariaUtility.Date2Day(beginDate) - 1) * 24 * 60)
                              + (int.Parse(beginTime.Substring(0, 2)) * 60)
                              + (int.Parse(beginTime.Substring(3, 2)));
            int secondMinute = ((BrirariaUtility.Date2Day(endDate) - 1) * 24 * 60)
                               + (int.Parse(endTime.Substring(0, 2)) * 60)
                               + (int.Parse(endTime.Substring(3, 2)));

            if (firstMinute > secondMinute)
                return (firstMinute - secondMinute);
            else
                return (secondMinute - firstMinute);
        }

        /// <summary>
        /// Measures a request in minutes after checking perno's calendar item for beginDate and
        /// beginTime. Without a calendar row the result is 0.
        /// </summary>
        public static int CalcHourlyRequestLenght(string beginDate, string endDate, string beginTime, string endTime, string year, bool isDaily, string perno)
        {
            DataSet ds = Personels.GetCalenderForPersonByDate(beginDate, beginTime, year, perno);

            int result = 0;

            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                string databeginDate = ds.Tables[0].Rows[0]["DBeginDate"].ToString();
                string dataendDate = ds.Tables[0].Rows[0]["DEndDate"].ToString();
                //Multi Day Request
                if (databeginDate != dataendDate)
                {
                    // When the calendar item starts and ends on different dates and the request
                    // does too, the request is split at midnight. One part runs from beginTime to
                    // '24:00' on beginDate, the other from '00:00' to endTime on endDate, so days
                    // in between are not counted. Example: 22:00 to 06:00 on the next day gives
                    // 120 + 360 = 480. With two days between them it still gives 480, where a
                    // single difference would give 1920.
                    if (beginDate != endDate)
                    {
                        result += CalcHourlyRequestLenght(beginDate, beginDate, beginTime, "24:00");
                        result += CalcHourlyRequestLenght(endDate, endDate, "00:00", endTime);
                    }
                    else
                    {
                        result += CalcHourlyRequestLenght(beginDate, endDate, beginTime, endTime);
                    }
                }
                else
                    result += CalcHourlyRequestLenght(beginDate, endDate, beginTime, endTime);


            }

            return result;
        }

        /// <summary>
        /// Adds up, over every calendar item of calCode between beginDate and endDate, the part of
        /// that item that GetInteropInRequest finds inside perno's work-group window. The result is
        /// in the units returned by GetInteropInRequest.
        /// </summary>
        public static int GetInteropForDailyRequest(string beginDate, string endDate, string calCode, string perno)
        {
            // The year is the first four characters of beginDate after ConevertFarsiNumberToLatin,
            // and it selects the per-year database through CreatedWinkartDbYearName. An empty
            // beginDate gives an empty year.
            string year = string.IsNullOrEmpty(beginDate) ? string.Empty : BrirariaUtility.ConevertFarsiNumberToLatin(beginDate.Substring(0, 4));
            string winKartDbYearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            // neGunAstTareh is the span between the two dates after ConvertShamsiToMiladi. Adding
            // its whole Days to beginDate and converting back gives the upper bound. Substring(5,
            // 5) keeps the part after the year for both bounds, and the query compares DBeginDate
            // with them inclusively.
            TimeSpan neGunAstTareh = BrirariaUtility.ConvertShamsiToMiladi(endDate) - BrirariaUtility.ConvertShamsiToMiladi(beginDate);
            string beginDate2 = BrirariaUtility.ConvertMiladiToShamsi(BrirariaUtility.ConvertShamsiToMiladi(beginDate).AddDays(0))[0].ToString().Substring(5, 5);
            string endDate2 = BrirariaUtility.ConvertMiladiToShamsi(BrirariaUtility.ConvertShamsiToMiladi(beginDate).AddDays(neGunAstTareh.Days))[0].ToString().Substring(5, 5);
            int beginTime = 0;
            int sumInterop = 0;
            StringBuilder strCalCode = new StringBuilder();
            strCalCode.Append(" Select * From " + winKartDbYearName + "..CalItem ");
            strCalCode.Append(" Where DBeginDate >= @beginDate");
            strCalCode.Append(" And DBeginDate <= @endDate");
            strCalCode.Append(" And CalCode = @calCode");
            SqlParameter[] param = {new SqlParameter { ParameterName = "beginDate", Value = beginDate2 }, 
                                    new SqlParameter { ParameterName = "endDate", Value = endDate2 }, 
                                    new SqlParameter { ParameterName = "calCode", Value = (object)calCode ?? string.Empty } };
            DataSet dsCalCode = BrirariaDbConnection.BrirariaExecuteReaderWithParams(strCalCode.ToString(), param);
            // Each CalItem row whose DBeginTime and DEndTime are both non-blank adds
            // GetInteropInRequest over that item, with isDaily "1" so the times come from the
            // calendar row that method finds. Rows with a blank time add nothing. An exception in
            // any row ends the whole sum by propagating.
            for (int i = 0; i < dsCalCode.Tables[0].Rows.Count; i++)
            {
                try
                {
                    DataRow drCalCode = dsCalCode.Tables[0].Rows[i];


                    {
                        if (drCalCode["DBeginTime"] != null && !string.IsNullOrEmpty(drCalCode["DBeginTime"].ToString().Trim()) &&
                            drCalCode["DEndTime"] != null && !string.IsNullOrEmpty(drCalCode["DEndTime"].ToString().Trim()))
                        {
                            sumInterop = sumInterop + GetInteropInRequest(drCalCode["DBeginDate"].ToString(), drCalCode["DBeginTime"].ToString(), drCalCode["DEndDate"].ToString(), drCalCode["DEndTime"].ToString(), year, perno, "1");
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                sumInterop = sumInterop + beginTime;
            }
            return sumInterop;
        }

        /// <summary>
        /// Returns how much of the span from beginDate beginTime to endDate endTime lies inside the
        /// work-group window BBeginDate/BBeginTime to BEndDate/BEndTime. The window comes from the
        /// first calendar row found for perno at beginDate + beginTime, and the result is 0 when
        /// nothing is found or nothing overlaps.
        /// </summary>
        public static int GetInteropInRequest(string beginDate, string beginTime, string endDate, string endTime, string year, string perno, string isDaily)
        {
            string winKartDbYearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);

            StringBuilder std = new StringBuilder();
            std.Append("SELECT BBEGINTIME, BENDTIME, BBeginDate, BEndDate, DBeginTime, DEndTime \n ");
            std.Append("FROM " + winKartDbYearName + "..CalItem ci \n ");
            // CalItem comes from the per-year database, WorkGrp from DbName, and PrjRule links
            // perno to a work group whose rule covers @beginDate through its BEGINDATE and
            // ENDDATE.
            std.Append("INNER JOIN " + DbName + "..WorkGrp wg ON ci.CALCODE = wg.CALCODE \n ");
            std.Append("INNER JOIN " + winKartDbYearName + "..PrjRule pr ON pr.WORKGROUP = wg.CODE \n ");
            std.Append("WHERE pr.BEGINDATE <= @beginDate AND pr.ENDDATE >= @beginDate \n ");
            std.Append("AND perno = @perno AND \n ");
            // The calendar item must contain @beginDateTime. For an item within one date, that
            // means from dbo.decDate(DBEGINDATE)+ENDTIME up to but not including
            // DBEGINDATE+ENDTIME. For an item over two dates, it means from DBEGINDATE+ENDTIME up
            // to dbo.incDate(DBEGINDATE)+ENDTIME. Both sides are concatenated text, so the
            // comparison is textual.
            std.Append("((ci.DBEGINDATE = ci.DENDDATE AND \n ");
            std.Append("dbo.decDate(ci.DBEGINDATE)+ENDTIME <= @beginDateTime AND ci.DBEGINDATE+ENDTIME > @beginDateTime) \n ");
            std.Append("OR ");
            std.Append("(ci.DBEGINDATE != ci.DENDDATE AND \n");
            std.Append("ci.DBEGINDATE+ENDTIME <= @beginDateTime AND dbo.incDate(ci.DBEGINDATE)+ENDTIME > @beginDateTime))");

            // beginDatetime is beginDate and beginTime joined without a separator, in the same way
            // the columns are concatenated in the query.
            SqlParameter[] param = {new SqlParameter { ParameterName = "beginDate", Value = beginDate }, 
                                    new SqlParameter { ParameterName = "beginDatetime", Value = beginDate + beginTime}, 
                                    new SqlParameter { ParameterName = "perno", Value = perno } };

            DataSet ds = BrirariaDbConnection.BrirariaExecuteReaderWithParams(std.ToString(), param);

            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // With isDaily "1", the request times are replaced by the found row's DBeginTime
                // and DEndTime, while the dates stay as passed.
                if (isDaily == "1")
                {
                    beginTime = ds.Tables[0].Rows[0]["DBeginTime"].ToString();
                    endTime = ds.Tables[0].Rows[0]["DEndTime"].ToString();
                }

                string worksGroupBeginTime = ds.Tables[0].Rows[0]["BBeginTime"].ToString();
                string worksGroupEndTime = ds.Tables[0].Rows[0]["BEndTime"].ToString();
                string worksGroupBeginDate = ds.Tables[0].Rows[0]["BBeginDate"].ToString();
                string worksGroupEndDate = ds.Tables[0].Rows[0]["BEndDate"].ToString();

                // A window with a blank start or end time counts as no overlap.
                if (string.IsNullOrEmpty(worksGroupBeginTime.Trim()) || string.IsNullOrEmpty(worksGroupEndTime.Trim()))
                    return 0;

                // The branches choose the overlap of the request with the window, with
                // CompareTwoDate ordering two date-time pairs. A request ending at or before the
                // window start gives 0; one starting before and ending inside gives window start
                // to request end. One starting inside and ending at or after gives request start
                // to window end; one covering the window gives the whole window. One inside gives
                // the request itself, and one starting at or after the window end gives 0.
                // Example: window 08:00–16:00 and request 14:00–18:00 on one date gives
                // AmountDateTime from 14:00 to 16:00.
                if (
                        BrirariaUtility.CompareTwoDate(beginDate, worksGroupBeginDate, beginTime, worksGroupBeginTime) <= 0
                        &&
                        BrirariaUtility.CompareTwoDate(endDate, worksGroupBeginDate, endTime, worksGroupBeginTime) <= 0
                   )
                    return 0;

                else if (
                            BrirariaUtility.CompareTwoDate(beginDate, worksGroupBeginDate, beginTime, worksGroupBeginTime) <= 0
                            &&
                            BrirariaUtility.CompareTwoDate(endDate, worksGroupEndDate, endTime, worksGroupEndTime) <= 0
                            &&
                            BrirariaUtility.CompareTwoDate(worksGroupBeginDate, endDate, worksGroupBeginTime, endTime) < 0
                        )
                    return BrirariaUtility.AmountDateTime(worksGroupBeginDate, worksGroupBeginTime, endDate, endTime);

                else if (
                            BrirariaUtility.CompareTwoDate(worksGroupBeginDate, beginDate, worksGroupBeginTime, beginTime) <= 0 &&
                            BrirariaUtility.CompareTwoDate(beginDate, worksGroupEndDate, beginTime, worksGroupEndTime) < 0 &&
                            BrirariaUtility.CompareTwoDate(worksGroupEndDate, endDate, worksGroupEndTime, endTime) <= 0
                        )
                    return BrirariaUtility.AmountDateTime(beginDate, beginTime, worksGroupEndDate, worksGroupEndTime);

                else if (
                            BrirariaUtility.CompareTwoDate(beginDate, worksGroupBeginDate, beginTime, worksGroupBeginTime) <= 0 &&
                            BrirariaUtility.CompareTwoDate(worksGroupEndDate, endDate, worksGroupEndTime, endTime) <= 0
                        )
                    return BrirariaUtility.AmountDateTime(worksGroupBeginDate, worksGroupBeginTime, worksGroupEndDate, worksGroupEndTime);

                else if (
                            BrirariaUtility.CompareTwoDate(worksGroupBeginDate, beginDate, worksGroupBeginTime, beginTime) <= 0 &&
                            BrirariaUtility.CompareTwoDate(endDate, worksGroupEndDate, endTime, worksGroupEndTime) <= 0
                        )
                    return BrirariaUtility.AmountDateTime(beginDate, beginTime, endDate, endTime);

                else if (
                            BrirariaUtility.CompareTwoDate(worksGroupEndDate, beginDate, worksGroupEndTime, beginTime) <= 0 &&
                            BrirariaUtility.CompareTwoDate(worksGroupEndDate, endDate, worksGroupEndTime, endTime) <= 0
                        )
                    return 0;
            }

            // This is also reached when no row is found or when no branch above matches.
            return 0;
        }

        public static long CalDailyRequestLengthForNewShiftWorks(string beginDate, string endDate)
        {
            return 0;
        }

        /// <summary>
        /// Sums the length of every calendar item of calCode between beginDate and endDate into a
        /// long. Holiday "1" rows count mParam, Holiday "0" rows count their own span in minutes,
        /// and rows with any other Holiday value count nothing.
        /// </summary>
        public static long CalDailyRequestLenght(string beginDate, string endDate, string calCode, long mParam)
        {
            // The year, database name and month/day bounds are worked out as in
            // GetInteropForDailyRequest.
            string year = string.IsNullOrEmpty(beginDate) ? string.Empty : BrirariaUtility.ConevertFarsiNumberToLatin(beginDate.Substring(0, 4));
            string winKartDbYearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            TimeSpan neGunAstTareh = BrirariaUtility.ConvertShamsiToMiladi(endDate) - BrirariaUtility.ConvertShamsiToMiladi(beginDate);
            string beginDate2 = BrirariaUtility.ConvertMiladiToShamsi(BrirariaUtility.ConvertShamsiToMiladi(beginDate).AddDays(0))[0].ToString().Substring(5, 5);
            string endDate2 = BrirariaUtility.ConvertMiladiToShamsi(BrirariaUtility.ConvertShamsiToMiladi(beginDate).AddDays(neGunAstTareh.Days))[0].ToString().Substring(5, 5);
            long sumInterop = 0;
            long resultMinute = 0;
            StringBuilder strCalCode = new StringBuilder();
            strCalCode.Append(" Select * From " + winKartDbYearName + "..CalItem ");
            strCalCode.Append(" Where DBeginDate >= @beginDate");
            strCalCode.Append(" And DBeginDate <= @endDate");
            strCalCode.Append(" And CalCode = @calCode");
            SqlParameter[] param = {new SqlParameter { ParameterName = "beginDate", Value = beginDate2 }, 
                                    new SqlParameter { ParameterName = "endDate", Value = endDate2 }, 
                                    new SqlParameter { ParameterName = "calCode", Value = (object)calCode ?? string.Empty } };
            DataSet dsCalCode = BrirariaDbConnection.BrirariaExecuteReaderWithParams(strCalCode.ToString(), param);
            for (int i = 0; i < dsCalCode.Tables[0].Rows.Count; i++)
            {
                DataRow drCalCode = dsCalCode.Tables[0].Rows[i];
                // The reset means a row that matches neither Holiday value adds 0 rather than the
                // previous row's amount.
                resultMinute = 0;
                // A DBNull Holiday becomes an empty string through ToString, so it is neither "1"
                // nor "0" and the row adds nothing.
                string holiday = drCalCode["Holiday"] != null && drCalCode["Holiday"].ToString() != string.Empty ? drCalCode["Holiday"].ToString() : string.Empty;

                if (holiday.Equals("1"))
                    //در اينجا مدت زمان معيار( يک نفر کار که در پارامتر ها وارد شده است) به عنوان ميزان ساعت تعطيلي محاسبه مي شود.
                    resultMinute = mParam;
                else if (holiday.Equals("0"))
                {
                    try
                    {
                        // The item's own dates and times go to the four-argument
                        // CalcHourlyRequestLenght, which trims dates longer than five characters
                        // to the part after the year; an item with any blank field counts 0.
                        string DBeginDate = drCalCode["DBEGINDATE"].ToString();
                        string DEndDate = drCalCode["DENDDATE"].ToString();
                        string DBeginTime = drCalCode["DBEGINTIME"].ToString();
                        string DEndTime = drCalCode["DENDTIME"].ToString();

                        if (drCalCode["DBEGINDATE"] != null && drCalCode["DBEGINDATE"].ToString().Trim() != string.Empty &&
                            drCalCode["DENDDATE"] != null && drCalCode["DENDDATE"].ToString().Trim() != string.Empty &&
                            drCalCode["DBEGINTIME"] != null && drCalCode["DBEGINTIME"].ToString().Trim() != string.Empty &&
                            drCalCode["DENDTIME"] != null && drCalCode["DENDTIME"].ToString().Trim() != string.Empty)
                        {
                            resultMinute = CalcHourlyRequestLenght(DBeginDate, DEndDate, DBeginTime, DEndTime);
                        }
                        else
                            resultMinute = 0;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
                // Example: a holiday row with mParam 480, a workday item from 08:00 to 14:00 on
                // one date giving 360, and a row with a blank Holiday add up to 840.
                sumInterop = sumInterop + resultMinute;
            }
            return sumInterop;
        }
        #endregion
    }
}
