/*
 * Code-behind for the manager report control; it adds nothing to BaseControl.
 */
using Briraria.WebKart.Domain;
using Briraria.WebKart.Domain.LockControl;

namespace WebKart.ASCX
{
    public class managerReport : BaseControl
    {
    }
}
