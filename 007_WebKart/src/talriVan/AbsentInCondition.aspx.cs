/*
 * Fills the absence grid when Telerik asks for data: it reads two day settings, shows them in
 * labels, and passes them with the current personnel number to the absence query.
 */
using System.Web.UI;
using Briraria.WebKart.Domain;

namespace WebKart.talriVan
{
    public partial class AbsentInCondition : BasePage
    {
        protected void grdAbsence_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
        {
            var setting = WebSetting.ReadWebKartSetting();
            lblMotavali.Text = setting.MotavaliDay;
            lblMotanaveb.Text = setting.MotanavebDay;
            var ds = DayWork.AbsentPersonelInCondition(PersonnelNo, setting.MotanavebDay, setting.MotavaliDay);
            grdAbsence.DataSource = ds;
        }
    }
}
