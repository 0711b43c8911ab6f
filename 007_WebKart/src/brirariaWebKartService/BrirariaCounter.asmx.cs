/*
 * A SOAP web service that returns counts of a manager's pending items after checking credentials.
 * Each method decodes the personnel number and pads it on the left with spaces to the configured
 * length. It then checks that number and the password through Personels.Eoslogin. Results are
 * strings: "-1" when the login fails, "-2" when Personels.CheckHokm returns false, and otherwise
 * the count or, for Login, the person's name.
 */
using System.Web.Services;
using System.ComponentModel;
using Briraria.WebKart.Domain;
using System.Configuration;

namespace WebKart.brirariaWebKartService
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class BrirariaCounter : BaseWebService
    {
        [WebMethod]
        public string CountVacation(string perno, string password)
        {
            // چک کردن اعتبار فرد
            perno = BrirariaUtility.DecodeContent(perno);
            // When the PassReCoded setting is "1", the password is encrypted before the check;
            // otherwise it is passed as given. Unlike the other counters, this method does not
            // trim the password.
            if (ConfigurationManager.AppSettings["PassReCoded"].Equals("1"))
            {
                password = PasswordSetting.PasswordEncrypt(password);
            }
            // For example, a decoded 123 with a configured length of 6 becomes three spaces
            // followed by 123.
            perno = perno.PadLeft(int.Parse(DataBase.PernoLenghtInWinkart()), ' ');
            bool isValidUser = Personels.Eoslogin(perno, password);
            if (isValidUser)
            {
                // The count from Vacation.CountVacationListForAdmins is returned as text.
                return Personels.CheckHokm(perno) ? Vacation.CountVacationListForAdmins(perno).ToString() : "-2";
            }
            return "-1";
        }

        [WebMethod]
        public string CountMission(string perno, string password)
        {
            // چک کردن اعتبار فرد
            perno = BrirariaUtility.DecodeContent(perno);
            if (ConfigurationManager.AppSettings["PassReCoded"].Equals("1"))
            {
                // The flow matches CountVacation, except that the password is trimmed before it is
                // encrypted.
                password = PasswordSetting.PasswordEncrypt(password.Trim());
            }
            perno = perno.PadLeft(int.Parse(DataBase.PernoLenghtInWinkart()), ' ');
            bool isValidUser = Personels.Eoslogin(perno, password);
            if (isValidUser)
            {
                return Personels.CheckHokm(perno) ? Mission.CountMissionListForAdmins(perno).ToString() : "-2";
            }
            return "-1";
        }

        [WebMethod]
        public string CountIo(string perno, string password)
        {
            // چک کردن اعتبار فرد
            perno = BrirariaUtility.DecodeContent(perno);
            if (ConfigurationManager.AppSettings["PassReCoded"].Equals("1"))
            {
                // The password is trimmed before encryption; the count comes from
                // IoInfo.CountIoListForAdmins.
                password = PasswordSetting.PasswordEncrypt(password.Trim());
            }
            perno = perno.PadLeft(int.Parse(DataBase.PernoLenghtInWinkart()), ' ');
            bool isValidUser = Personels.Eoslogin(perno, password);
            if (isValidUser)
            {
                return Personels.CheckHokm(perno) ? IoInfo.CountIoListForAdmins(perno).ToString() : "-2";
            }
            return "-1";
        }

        [WebMethod]
        public string CountExtraWork(string perno, string password)
        {
            // چک کردن اعتبار فرد
            perno = BrirariaUtility.DecodeContent(perno);
            if (ConfigurationManager.AppSettings["PassReCoded"].Equals("1"))
            {
                // The password is trimmed before encryption; the count comes from
                // ExtraWork.CountExtraWorkListForAdmins.
                password = PasswordSetting.PasswordEncrypt(password.Trim());
            }
            perno = perno.PadLeft(int.Parse(DataBase.PernoLenghtInWinkart()), ' ');
            bool isValidUser = Personels.Eoslogin(perno, password);
            if (isValidUser)
            {
                return Personels.CheckHokm(perno) ? ExtraWork.CountExtraWorkListForAdmins(perno).ToString() : "-2";
            }
            return "-1";
        }

       [WebMethod]
        public string Login(string perno, string password)
        {
            // چک کردن اعتبار فرد
            perno = BrirariaUtility.DecodeContent(perno);
            perno = perno.PadLeft(int.Parse(DataBase.PernoLenghtInWinkart()), ' ');
            // Login always encrypts the password, whatever the PassReCoded setting is, and it does
            // not trim it first.
            password = PasswordSetting.PasswordEncrypt(password);
           bool isValidUser = Personels.Eoslogin(perno, password);
           if (isValidUser)
           {
               // On success it returns the person's name instead of a count.
               return Personels.CheckHokm(perno) ? Personels.BrirariaPersonelDetail(perno, null, null).PersonName : "-2";
           }
           return "-1";
        }
    }
}
