using System;

namespace WinKart.Tests
{
    /// <summary>The databases as the portal's start leaves them: Config's update job has run once on the stand-in.</summary>
    static class Portal
    {
        static readonly Lazy<SiteHost> site = new Lazy<SiteHost>(() =>
        {
            SiteHost host = SiteHost.For("007_WebKart");
            UpdateDatabase(host);
            return host;
        });

        /// <summary>Config's database update job, as its button and the API's AutoUpdate run it.</summary>
        public static void UpdateDatabase(SiteHost host)
        {
            host.Call("WebKart.Config, WebKart", "AutoUpdate");
        }

        public static SiteHost Ready()
        {
            return site.Value;
        }
    }
}
