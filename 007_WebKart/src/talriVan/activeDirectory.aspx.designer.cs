namespace WebKart.talriVan
{
    public partial class activeDirectory
    {
        protected global::System.Web.UI.WebControls.Label lblError;

        protected global::System.Web.UI.WebControls.TextBox txtActiveDirectoryName;

        protected global::System.Web.UI.WebControls.Button btnSaveActive;

        protected global::System.Web.UI.WebControls.Button btnUploadExcel;

        protected global::System.Web.UI.WebControls.FileUpload flUploadExcel;

        protected global::Telerik.Web.UI.RadGrid grdActiveDirectory;
    }
}
