/*
 * Declares an empty control that only inherits BaseControl behavior.
 */
using System.Web;





namespace WebKart.ASCX
{
	public class version : BaseControl
	{
	}
}
