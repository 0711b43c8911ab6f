/*
 * A named, aliased table of report fields with a callback that receives a table of this same
 * interface type.
 */
using System;
using System.Collections.Generic;

namespace BRIRARIA.ReportGenerator.Data.BussinessObjectsInterfaces
{
    public interface IReportGeneratorTable
    {
        string Name { get; set; }
        string Alias { get; set; }
        List<IReportGeneratorField> ReportGeneratorFields { get; set; }

        Action<IReportGeneratorTable> ExecuteMethod { get; set; }
    }
}
