using System;

namespace BRIRARIA.ReportGenerator.Data.CustomAttribute
{
    /// <summary>
    /// Says whether a report field can be sorted on.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SortableAttribute : Attribute
    {
        public SortableAttribute(bool isSortable)
        {
            IsSortable = isSortable;
        }

        public bool IsSortable { get; private set; }
    }
}
