/*
 * Forwards length and security-parameter queries to DataBaseDAL, and sends the custom-report check
 * to the domain DataBase class.
 */
using System;
using Briraria.WebKart.Domain;
using WebKartLib.Infrastructure.DataAL;
using static WebKartLib.Infrastructure.WebEntities.WebEntities;

namespace WebKartLib.Infrastructure.BusinessLL
{
    public class DataBaseBLL
    {
        private DataBaseDAL dataBase = new DataBaseDAL();

        public int GetPernoLenghtInWinkart(string pernoORname)
        {
            // Stored length minus one minus the input's length: a stored "8" with input "123"
            // gives 4. int.Parse throws on non-numeric stored text.
            return int.Parse(dataBase.GetPernoLenghtInWinkart()) - 1 - pernoORname.Length;
        }

        public string GetPernoLenghtInWinkartForLogin()
        {
            return dataBase.GetPernoLenghtInWinkart();
        }

        public string[] GetSecurityActiveUserParameters()
        {
            return dataBase.GetSecurityActiveUserParameters();
        }

        public bool HasCustomReport()
        {
            return Briraria.WebKart.Domain.DataBase.HasCustomReport();
        }
    }
}
