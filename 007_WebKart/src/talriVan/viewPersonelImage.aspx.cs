/*
 * Streams a person's stored image as the response body, taking the encoded personnel number from
 * Session["ImagePerno"] when it is set and from Session["perno"] otherwise.
 */
using System;
using Briraria.WebKart.Domain;
using WebKart.Properties;
using Telerik.Web.UI;
using WebKart;


namespace WebKart.talriVan
{

    public class viewPersonelImage : BasePage
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {
            string perImage = string.Empty;
            // ImagePerno takes precedence. Without it, Session["perno"] must be set, or the
            // ToString call throws.
            if (Session["ImagePerno"] != null)
                 perImage = BrirariaUtility.DecodeContent(Session["ImagePerno"].ToString());
            else
            {
                 perImage = BrirariaUtility.DecodeContent(Session["perno"].ToString());
            }

            Response.BinaryWrite(Personels.BrirariaPersonelDetail(perImage , null , null).PersonImage);   

        }


    }
}
