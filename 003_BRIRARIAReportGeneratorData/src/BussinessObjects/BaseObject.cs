using System;

namespace BRIRARIA.ReportGenerator.Data.BussinessObjects
{
    /// <summary>
    /// Base of the report generator's business objects; Description is saved with each of them.
    /// </summary>
    [Serializable]
    public class BaseObject
    {
        public string Description { get; set; }
    }
}
