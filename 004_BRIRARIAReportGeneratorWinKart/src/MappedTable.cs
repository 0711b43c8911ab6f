/*
 * Maps each table name the report generator knows to the name its SQL must use: the name in
 * brackets, prefixed by one of two static strings. FullDBNameYear and FullDBName are set from
 * outside and shared by the whole process. MappStructList reads them on every access, so it must
 * be read after they are set. Person, ClockDmp and the reference lists take FullDBName, while
 * IoInfo, the work tables and the detail tables take FullDBNameYear, the same split the report
 * classes use in their queries.
 */
namespace BRIRARIA.ReportGenerator.WinKart
{
    using System.Collections.Generic;

    /// <summary>
    /// برای مپ  کردن با جدول  مورد  نظر
    /// </summary>
    public class MappedTable
    {
        /// <summary>
        /// The full database name year
        /// </summary>
        public static string FullDBNameYear { get; set; }

        /// <summary>
        /// The full database name
        /// </summary>
        public static string FullDBName;

        /// <summary>
        /// Builds a new list on every get, so a change to either prefix shows up on the next read,
        /// and one caller changing its list does not affect another's.
        /// </summary>
        public static List<MappStruct> MappStructList
        {
            // No caching: each access allocates the whole list again, so callers that search it
            // often may keep their own copy.
            get
            {
                // Each prefix is joined to "[Name]" with nothing in between, so any needed
                // separator must already end the prefix. A null prefix concatenates as empty,
                // leaving only the bracketed name. PerInfo, MamType and MorType each appear twice
                // with identical values, so a lookup by MasterTableName can return more than one
                // match.
                return new List<MappStruct>
                {
                    new MappStruct { MasterTableName = "Person", VirtualTableName = FullDBName + "[Person]" },
                    new MappStruct { MasterTableName = "JobInfo", VirtualTableName = FullDBName + "[JobInfo]" },
                    new MappStruct { MasterTableName = "PerInfo", VirtualTableName = FullDBName + "[PerInfo]" },

                    new MappStruct { MasterTableName = "PrjRule", VirtualTableName = FullDBNameYear + "[PrjRule]" },
                    new MappStruct { MasterTableName = "CalItem", VirtualTableName = FullDBNameYear + "[CalItem]" },
                    new MappStruct { MasterTableName = "Calendar", VirtualTableName = FullDBName + "[Calendar]" },

                    new MappStruct { MasterTableName = "Workgrp", VirtualTableName = FullDBName + "[Workgrp]" },

                    new MappStruct { MasterTableName = "IoInfo", VirtualTableName = FullDBNameYear + "[IoInfo]" },
                    new MappStruct { MasterTableName = "ClockDmp", VirtualTableName = FullDBName + "[ClockDmp]" },
                    new MappStruct { MasterTableName = "Morkhasi", VirtualTableName = FullDBNameYear + "[Morkhasi]" },
                    new MappStruct { MasterTableName = "TimeTab", VirtualTableName = FullDBNameYear + "[TimeTab]" },

                    new MappStruct { MasterTableName = "MahMorDt", VirtualTableName = FullDBNameYear + "[MahMorDt]" },
                    new MappStruct { MasterTableName = "PrdMorDt", VirtualTableName = FullDBNameYear + "[PrdMorDt]" },
                    new MappStruct { MasterTableName = "MahMamDt", VirtualTableName = FullDBNameYear + "[MahMamDt]" },
                    new MappStruct { MasterTableName = "PrdMamDt", VirtualTableName = FullDBNameYear + "[PrdMamDt]" },

                    new MappStruct { MasterTableName = "DayWork", VirtualTableName = FullDBNameYear + "[DayWork]" },
                    new MappStruct { MasterTableName = "MahWork", VirtualTableName = FullDBNameYear + "[MahWork]" },
                    new MappStruct { MasterTableName = "PrdWork", VirtualTableName = FullDBNameYear + "[PrdWork]" },
                    new MappStruct { MasterTableName = "IntrWork", VirtualTableName = FullDBNameYear + "[IntrWork]" },

                    new MappStruct { MasterTableName = "DayMor", VirtualTableName = FullDBNameYear + "[DayMor]" },
                    new MappStruct { MasterTableName = "Mission", VirtualTableName = FullDBNameYear + "[Mission]" },
                    new MappStruct { MasterTableName = "MorType", VirtualTableName = FullDBName + "[MorType]" },
                    new MappStruct { MasterTableName = "MamType", VirtualTableName = FullDBName + "[MamType]" },

                    new MappStruct { MasterTableName = "DayMam", VirtualTableName = FullDBNameYear + "[DayMam]" },

                    //جدول موقت(موردنیاز گزارش کارت فیش دار با رمز گرابی  تکراری است    )
                    new MappStruct { MasterTableName = "City", VirtualTableName = FullDBName + "[City]" },
                    new MappStruct { MasterTableName = "Clocks", VirtualTableName = FullDBName + "[Clocks]" },
                    new MappStruct { MasterTableName = "Country", VirtualTableName = FullDBName + "[Country]" },
                    new MappStruct { MasterTableName = "Course", VirtualTableName = FullDBName + "[Course]" },
                    new MappStruct { MasterTableName = "Degree", VirtualTableName = FullDBName + "[Degree]" },
                    new MappStruct { MasterTableName = "Employ", VirtualTableName = FullDBName + "[Employ]" },
                    new MappStruct { MasterTableName = "FrgnLang", VirtualTableName = FullDBName + "[FrgnLang]" },
                    new MappStruct { MasterTableName = "InsuType", VirtualTableName = FullDBName + "[InsuType]" },
                    new MappStruct { MasterTableName = "Job", VirtualTableName = FullDBName + "[Job]" },
                    new MappStruct { MasterTableName = "LANGUAGE", VirtualTableName = FullDBName + "[LANGUAGE]" },
                    new MappStruct { MasterTableName = "MajField", VirtualTableName = FullDBName + "[MajField]" },
                    new MappStruct { MasterTableName = "MamType", VirtualTableName = FullDBName + "[MamType]" },
                    new MappStruct { MasterTableName = "Military", VirtualTableName = FullDBName + "[Military]" },
                    new MappStruct { MasterTableName = "MorType", VirtualTableName = FullDBName + "[MorType]" },
                    new MappStruct { MasterTableName = "PerInfo", VirtualTableName = FullDBName + "[PerInfo]" },
                    new MappStruct { MasterTableName = "Positions", VirtualTableName = FullDBName + "[Positions]" },
                    new MappStruct { MasterTableName = "Resmue", VirtualTableName = FullDBName + "[Resmue]" },
                    new MappStruct { MasterTableName = "Section", VirtualTableName = FullDBName + "[Section]" },
                    new MappStruct { MasterTableName = "ServCode", VirtualTableName = FullDBName + "[ServCode]" },
                    new MappStruct { MasterTableName = "SpecCard", VirtualTableName = FullDBName + "[SpecCard]" },
                    new MappStruct { MasterTableName = "TAHSIL", VirtualTableName = FullDBName + "[TAHSIL]" },
                    new MappStruct { MasterTableName = "TAKAFOL", VirtualTableName = FullDBName + "[TAKAFOL]" },
                    new MappStruct { MasterTableName = "WorkShifts", VirtualTableName = FullDBName + "[WorkShifts]" },
                    new MappStruct { MasterTableName = "DayExPrm", VirtualTableName = FullDBNameYear + "[DayExPrm]" },
                    new MappStruct { MasterTableName = "DayMamDt", VirtualTableName = FullDBNameYear + "[DayMamDt]" },
                    new MappStruct { MasterTableName = "DayMorDt", VirtualTableName = FullDBNameYear + "[DayMorDt]" },
                    new MappStruct { MasterTableName = "DSExtDef", VirtualTableName = FullDBNameYear + "[DSExtDef]" },
                    new MappStruct { MasterTableName = "MahExPrm", VirtualTableName = FullDBNameYear + "[MahExPrm]" },
                    new MappStruct { MasterTableName = "MamDays", VirtualTableName = FullDBNameYear + "[MamDays]" },
                    new MappStruct { MasterTableName = "MorLMah", VirtualTableName = FullDBNameYear + "[MorLMah]" },
                    new MappStruct { MasterTableName = "MorLPrd", VirtualTableName = FullDBNameYear + "[MorLPrd]" },
                    new MappStruct { MasterTableName = "MSExtDef", VirtualTableName = FullDBNameYear + "[MSExtDef]" },
                    new MappStruct { MasterTableName = "RRule", VirtualTableName = FullDBNameYear + "[RRule]" },
                    new MappStruct { MasterTableName = "ServLate", VirtualTableName = FullDBNameYear + "[ServLate]" },
                    new MappStruct { MasterTableName = "ShiftsSchedule", VirtualTableName = FullDBNameYear + "[ShiftsSchedule]" },
                    new MappStruct { MasterTableName = "Susp", VirtualTableName = FullDBNameYear + "[Susp]" },
                    new MappStruct { MasterTableName = "WGMahPrd", VirtualTableName = FullDBNameYear + "[WGMahPrd]" },
                };
            }
        }

        /// <summary>
        /// Value type pairing a table name with its prefixed name. The setters are internal, so
        /// only this assembly can fill them, as the object initializers above do, and each copy of
        /// the struct carries its own values.
        /// </summary>
        public struct MappStruct
        {
            /// <summary>
            /// Table name as the report generator refers to it; the key callers search by.
            /// </summary>
            public string MasterTableName { get; internal set; }
            /// <summary>
            /// Prefix followed by the bracketed table name, ready to paste into SQL.
            /// </summary>
            public string VirtualTableName { get; internal set; }
        }
    }
}
