/*
 * Admin page that links personnel to domain user names. It shows and saves the domain name
 * setting, lists persons in a grid, and imports an uploaded text file of semicolon-separated
 * lines.
 */
using System;
using System.IO;
using Briraria.WebKart.Domain;
namespace WebKart.talriVan
{
    public partial class activeDirectory : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The setting is loaded only on the first request, so a postback does not overwrite
            // the edited text before btnSaveActive_Click reads it.
            if (IsPostBack) return;
            txtActiveDirectoryName.Text = WebSetting.ReadWebKartSetting().ActiveDirectoryName;
        }

        protected void btnUploadExcel_Click(object sender, EventArgs e)
        {
            try
            {
                if (!flUploadExcel.HasFile)
                {
                    lblError.Text = "لطفا فایل مورد نظر را انتخاب کنید.";
                    return;
                }
                // The check relies on the MIME type the browser reports, and only these two types
                // pass.
                if (flUploadExcel.PostedFile.ContentType != "text/plain" && flUploadExcel.PostedFile.ContentType != "application/vnd.ms-excel")
                {
                    lblError.Text = "فرمت فایل انتخاب شده صحیح نمی باشد.";
                    return;
                }
                using (var stream = new StreamReader(flUploadExcel.PostedFile.InputStream))
                {
                    // The pad length comes from the database, so the line "12;ali" with length 5
                    // updates personnel "   12" with the user name "ali".
                    var perNoLength = int.Parse(DataBase.PernoLenghtInWinkart());
                    while (!stream.EndOfStream)
                    {
                        // A line without a semicolon throws on index 1; the catch reports a file
                        // error, but lines already processed stay updated.
                        var inputLine = stream.ReadLine().Split(';');
                        Personels.BrirariaUpdateDomainUserName(inputLine[0].Trim().PadLeft(perNoLength, ' '), inputLine[1].Trim());
                    }
                }
                // Rebind raises NeedDataSource, so the grid reloads the updated user names.
                grdActiveDirectory.Rebind();
                lblError.Text = "اطلاعات کاربران بروز رسانی گردید.";
            }
            catch
            {
                lblError.Text = "بروز خطا در خواندن فایل، لطفا فایل را مجددا بررسی کنید.";
            }

        }

        protected void btnSaveActive_Click(object sender, EventArgs e)
        {
            WebSetting.SetActiveDirectory(txtActiveDirectoryName.Text);
            lblError.Text = "تغییرات نام دامنه اعمال گردید.";
        }

        protected void grdActiveDirectory_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
        {
            grdActiveDirectory.DataSource = Personels.BrirariaPersons("", "brirariaWebKartAdmin");
        }
    }
}
