namespace WebKart.talriVan.Controls
{
    /// <summary>
    /// AllCommissionsWorkFlow: 1-based position in the admin permission string (Sections.AdminDedicatedSection);
    /// PayrollIo: 0-based index of the print flag.
    /// </summary>
    public enum SubSections
    {
        PayrollIo = 50,
        AllCommissionsWorkFlow = 53
    }
}
