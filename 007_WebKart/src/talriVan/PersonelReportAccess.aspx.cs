using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Briraria.WebKart.Domain;

namespace WebKart.talriVan
{
    public partial class PersonelReportAccess : BasePage
    {
    }
}
