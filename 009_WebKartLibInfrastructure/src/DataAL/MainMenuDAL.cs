/*
 * Supplies the main menu with admin counts and alert text, all taken from the domain classes.
 */
using static WebKartLib.Infrastructure.WebEntities.WebEntities;
using Briraria.WebKart.Domain;

namespace WebKartLib.Infrastructure.DataAL
{
    public class MainMenuDAL
    {
        /// <summary>
        /// Builds the admin summary by making five separate calls, one per domain class, each
        /// counting items for this admin perno: vacations, missions, Io entries, extra work and
        /// specific extra work.
        /// </summary>
        public AllStateForAdmin GetAllStateforAdmin(string perno)
        {
            return new AllStateForAdmin{VactionNum = Vacation.CountVacationListForAdmins(perno),
                                        MissionNum=Mission.CountMissionListForAdmins(perno),
                                        IoNum=IoInfo.CountIoListForAdmins(perno),
                                        EwNum=ExtraWork.CountExtraWorkListForAdmins(perno),
                                    SpecificEwNum=EspecificExtraWork.CountEspesificExtraWorkListForAdmins(perno) };
        }

        public string GetAlertBirthDay()
        {
            return AlertClass.AlertBirthDay();
        }

        public string GetAlertEventDay()
        {
            return AlertClass.AlertEventDay();
        }
    }
}
