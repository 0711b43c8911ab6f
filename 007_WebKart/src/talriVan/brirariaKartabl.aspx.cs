/*
 * On the first request, reads the web settings and shows their two day values. It also shows how
 * many rows DayWork.AbsentPersonelInCondition returns for the signed-in user under those values,
 * in Farsi digits.
 */
using System;
using System.Data;
using Briraria.WebKart.Domain;

namespace WebKart.talriVan
{
    public partial class brirariaKartabl : BasePage
    {
        
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadAbsenteInCondition();
            }
        }

        private void LoadAbsenteInCondition()
        {
            WebSetting _set = WebSetting.ReadWebKartSetting();
            lblMotavali.Text = _set.MotavaliDay;
            lblMotanaveb.Text = _set.MotanavebDay;
            // Only the row count of the first table is used; MotanavebDay is passed before
            // MotavaliDay.
            DataSet ds = DayWork.AbsentPersonelInCondition(BasePage.PersonnelNo, _set.MotanavebDay, _set.MotavaliDay);
            lblCountAbsentePerson.Text = BrirariaUtility.ConevertLatinNumberToFarsi(ds.Tables[0].Rows.Count.ToString());
        }
    }
}
