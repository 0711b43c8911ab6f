/*
 * Declares a BasePage-derived page holding a Stimulsoft StiWebViewer control field named
 * StiReport, with an empty constructor and no handlers of its own.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Briraria.WebKart.Domain;
using Stimulsoft.Report;
using Stimulsoft.Report.Web;
using Stimulsoft.Report.Export;
using BRIRARIA.ReportGenerator.WinKart;
using BRIRARIA.ReportGenerator.Data.StiClassess;
using BRIRARIA.ReportGenerator.Data.StiInterfaces;
using BRIRARIA.ReportGenerator.Data.BussinessObjectsInterfaces;

namespace WebKart.talriVan
{
    public class ShowReport : BasePage
    {
        protected StiWebViewer StiReport;

        public ShowReport()
        {
        }
    }
}
