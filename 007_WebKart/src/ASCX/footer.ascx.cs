/*
 * Code-behind for the footer; it adds nothing to BaseControl.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Briraria.WebKart.Domain;

namespace WebKart.ASCX
{
    public class footer : BaseControl
    {
    }
}
