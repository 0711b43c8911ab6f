/*
 * Master page for the talriVan pages. It shows the current Shamsi date on every request and, on
 * the first load, sets the page title from the application's lock manager and fills the user
 * header. Admins get a fixed name and the manager menu. Other users get their name, their
 * personnel number in Farsi digits and the site menu. Each path stores a theme value under
 * "pTheme" in session, and content pages call SetButtonsTexts to change site menu button labels.
 */
namespace WebKart.talriVan
{
    #region Usings

    using System;
    using System.Web;

    using Briraria.LockAdaptor;
    using Briraria.WebKart.Domain;
    using Briraria.WebKart.Domain.LockControl;

    using WebKart.ASCX;

    #endregion

    public partial class talriVan : BaseMasterPage
    {
        #region Private Methods

        private void LogStatus(string text)
        {
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> The <see cref="EventArgs" /> instance containing the event data. </param>
        protected void Page_Load(object sender, EventArgs e)
        {
            LogStatus("talriVan.Master OnLoad ");
            lblDate.Text = DateTime.Now.Date.ConvertMiladiToShamsi()[0].ToString().ConevertLatinNumberToFarsi();
            if (!this.IsPostBack)
            {
                // The lock manager comes from application state, and this lookup runs outside the
                // try, so a missing entry does not reach the SignOut path below.
                var applicationLockManager = (ApplicationLockManager)this.Application["appLockManager"];
                // With no lock and the basic production version, the title is replaced by a
                // basic-version prefix; otherwise the full system name is appended to the existing
                // title. Both end with the customer name.
                if (applicationLockManager.WebKartLockAdaptor.LockType == LockType.Non
                    && applicationLockManager.WebKartLockAdaptor.VersionType == VersionType.BasicProduction)
                {
                    this.Page.Title = "نسخه پایه-" + applicationLockManager.WebKartLockAdaptor.CustomerName;
                }
                else
                {
                    this.Page.Title += "سیستم حضور و غیاب تحت وب -" + applicationLockManager.WebKartLockAdaptor.CustomerName;
                }

                try
                {
                    // Any exception while loading the user, such as a failed personnel lookup,
                    // leads to SignOut.
                    var userBasePersonNumber = PersonnelNo;
                    if (isWebKartAdmin())
                    {
                        lblName.Text = "مدیر سیستم";
                        lblPerno.Text = "موجود نیست";
                        this.SiteMenu1.Visible = false;
                        this.managerMenu1.Visible = true;
                        // Admins always get theme "1"; others get the Them value from their
                        // record.
                        this.Session.Add("pTheme", "1");
                    }
                    else
                    {
                        var person = Personels.BrirariaPersonelDetail(userBasePersonNumber);
                        this.lblName.Text = person.PersonName;
                        this.Session.Add("pTheme", person.Them);
                        lblPerno.Text = userBasePersonNumber.ConevertLatinNumberToFarsi();
                        this.SiteMenu1.Visible = true;
                        this.managerMenu1.Visible = false;
                    }
                }
                catch (Exception ex)
                {
                    LogStatus("talriVan.Master OnLoad SignOut " + ex);

                    SignOut();
                }
            }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// </summary>
        /// <param name="mode">
        /// </param>
        public void SetButtonsTexts(string mode)
        {
            // An unknown mode leaves the menu unchanged; the calls go to SiteMenu1 even when it is
            // hidden for admins.
            switch (mode)
            {
                case "vacation":
                    this.SiteMenu1.SetVacationsBtnText();
                    break;
                case "mission":
                    this.SiteMenu1.SetMissionBtnText();
                    break;
                case "io":
                    this.SiteMenu1.SetIoRequestsBtnText();
                    break;
                case "extrawork":
                    this.SiteMenu1.SetExtrawrokPermissionsBtnText();
                    break;
            }
        }

        #endregion
        private void CheckCas()
        {
            if (!HttpContext.Current.User.Identity.IsAuthenticated)
            {
                Response.Redirect("https://sso.example:8443/cas/login?returnUrl=" + Page.AppRelativeVirtualPath);
            }
        }      
    }
}
