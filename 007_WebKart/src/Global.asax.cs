/*
 * Starts the licence lock manager from encoded app settings and keeps it, with its dongle, in
 * application state for the pages to read back. It also loads the add-ons from the bin folder and
 * registers a virtual path provider for their resources. On every request to an .aspx page other
 * than Config.aspx and the sign-in page, the user is sent to Config.aspx while the lock manager
 * reports a dongle error.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Hosting;
using Briraria.LockAdaptor;
using Briraria.WebKart.Domain;
using Briraria.WebKart.Domain.LockControl;
using WebKart.ASCX;

namespace WebKart
{
    public class Global : HttpApplication
    {
        public static AddOnsManager AddOnsManager;

        protected void Application_Start(object sender, EventArgs e)
        {
            // Both settings are stored encoded and decoded here; an empty result falls back to a
            // local default host and port below.
            var serverName = BrirariaUtility.DecodeContent(ConfigurationManager.AppSettings["lockServerName"]);
            var serverPort = BrirariaUtility.DecodeContent(ConfigurationManager.AppSettings["lockServerPort"]);

            if (string.IsNullOrEmpty(serverName)) serverName = "127.0.0.1";
            if (string.IsNullOrEmpty(serverPort)) serverPort = "17590";

            // A port that is not a whole number makes int.Parse throw, so the application fails to
            // start.
            var lockManager = new ApplicationLockManager(serverName, int.Parse(serverPort));
            lockManager.Start();
            // The sign-in page and Application_BeginRequest cast this entry back to
            // ApplicationLockManager, so the key must stay the same.
            Application["appLockManager"] = lockManager;
            Application["Dongle"] = lockManager._dongle;

            AddOnsManager = new AddOnsManager();
            AddOnsManager.LoadAddOns(HttpRuntime.BinDirectory);
            HostingEnvironment.RegisterVirtualPathProvider(new AddOnsAssemblyResourceProvider());
        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {
            // While the licence check reports an error, pages lead to Config.aspx (licence activation, no session needed);
            // the sign-in page stays open so the set-up user "000" can reach it.
            var path = Request.AppRelativeCurrentExecutionFilePath.ToLower();
            var lockManager = (ApplicationLockManager)Application["appLockManager"];
            // The path is lowercased first, so "~/Config.aspx" in any letter case matches;
            // requests for scripts, images and other non-.aspx files always pass, and Redirect
            // with true ends the current request.
            if (path.EndsWith(".aspx") && path != "~/config.aspx" && path != "~/brirarialogin.aspx" &&
                lockManager.DongleErrorType != DongleErrorType.NoError)
                Response.Redirect("~/Config.aspx", true);
        }
    }
}
