using System;

namespace BRIRARIA.ReportGenerator.Data.CustomAttribute
{
    /// <summary>
    /// Marks an entity property as a report field. IsBrowsable says whether the field is offered
    /// in the report's field list.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ReportGeneratorAttribute : Attribute
    {
        public bool IsBrowsable { get; set; }
        public bool IsSystemProperty { get; set; }
    }
}
