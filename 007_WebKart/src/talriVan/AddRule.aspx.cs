using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Briraria.WebKart.Domain;
using System.Data.OleDb;

namespace WebKart.talriVan
{
    public partial class AddRule : WebKart.BasePage
    {
    }
}
