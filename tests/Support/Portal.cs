using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Briraria.WebKart.Domain;
using SiteJob;
using Xunit;

namespace WinKart.Tests
{
    /// <summary>
    /// The databases as the portal's start leaves them: Config's update job has run on the stand-in, and (before any
    /// test changes data) once more, with the catalog read after each run.
    /// </summary>
    static class Portal
    {
        public static string CatalogAfterUpdate, CatalogAfterSecondUpdate;

        static readonly Lazy<SiteHost> site = new Lazy<SiteHost>(() =>
        {
            SiteHost host = Site("007_WebKart");
            UpdateDatabase(host);
            CatalogAfterUpdate = Catalog();
            UpdateDatabase(host);
            CatalogAfterSecondUpdate = Catalog();
            return host;
        });

        static string Catalog()
        {
            return string.Join(",", Db.Query("select o.name + '.' + c.name from sysobjects o join syscolumns c on c.id = o.id order by 1")
                .Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        }

        /// <summary>Config's database update job, as its button and the API's AutoUpdate run it.</summary>
        public static void UpdateDatabase(SiteHost host)
        {
            host.Call("WebKart.Config, WebKart", "AutoUpdate");
        }

        public static readonly string Root = FindRoot();

        static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "WinKart.sln"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }

        /// <summary>The site root of a web part, in its own application domain.</summary>
        public static SiteHost Site(string part)
        {
            return SiteHost.For(Path.Combine(Root, part, "src"));
        }

        public static SiteHost Ready()
        {
            return site.Value;
        }

        /// <summary>
        /// A portal page (talriVan/x.aspx) as the person signed in through brirariaLogin opens it (with the theme the master
        /// page keeps); with output, the post-back of that output: its hidden state fields go back, and the fields given by
        /// their controls' IDs ("txtPerno=9141").
        /// </summary>
        public static string Page(string page, string perno, string output = null, params string[] fields)
        {
            var form = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(output ?? "", "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            foreach (string field in fields)
                form[Regex.Match(output, "name=\"([^\"]*\\$" + Regex.Escape(field.Remove(field.IndexOf('='))) + ")\"").Groups[1].Value] = field.Substring(field.IndexOf('=') + 1);
            string result = Ready().Run(page.Split('?')[0], page.Substring(page.Split('?')[0].Length).TrimStart('?'),
                new[] { "perno=" + BrirariaUtility.EncodeContent(perno), "Them=brirariaMainThem", "pTheme=1" }, form.Select(f => f.Key + "=" + f.Value).ToArray());
            // Behind the door the page's own access check let the person in.
            Assert.DoesNotMatch("\nLocation: [^\n]*(AccessDenied|brirariaLogin|changePass)", result.Remove(result.IndexOf("\n\n")));
            return result;
        }
    }
}
