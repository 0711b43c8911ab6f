/*
 * Wraps the main menu data layer. It normalizes the personnel number before fetching the admin
 * state and passes the birthday and event alerts straight through.
 */
using System;
using System.Linq.Expressions;
using WebKartLib.Infrastructure.DataAL;
using WebKartLib.Infrastructure.Model;
using WebKartLib.Infrastructure.WebEntities;
using WinKartWebService.Infrastructure.Common;
namespace WebKartLib.Infrastructure.BusinessLL
{
    public class MainMenuBLL
    {
        private BrirariaUtilityDAL _brirariaUtility=new BrirariaUtilityDAL();
        private MainMenuDAL _mainMenu = new MainMenuDAL();
        
        /// <summary>
        /// Any exception, including one from normalizing perno, yields an empty AllStateForAdmin
        /// instead of propagating.
        /// </summary>
        public WebEntities.WebEntities.AllStateForAdmin GetAllStateForAdmin(string perno)
        {
            try
            {
                perno = Utility.CreateValidPerson(perno,false);
                return _mainMenu.GetAllStateforAdmin(perno);
            }
            catch (Exception)
            {
                return new WebEntities.WebEntities.AllStateForAdmin();
            }
        }

        /// <summary>
        /// No normalization or exception handling; the alert text is returned exactly as the data
        /// layer gives it.
        /// </summary>
        public string GetAlertBirthDay()
        {
            return _mainMenu.GetAlertBirthDay();
        }

        public string GetAlertEventDay()
        {
            return _mainMenu.GetAlertEventDay();
        }
    }
}
