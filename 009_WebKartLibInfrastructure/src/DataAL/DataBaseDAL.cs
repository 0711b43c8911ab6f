/*
 * Forwards two settings lookups to the static DataBase class and returns its string results
 * unchanged.
 */
using Briraria.WebKart.Domain;

namespace WebKartLib.Infrastructure.DataAL
{
    public class DataBaseDAL
    {
       public string GetPernoLenghtInWinkart()
        {
            return DataBase.PernoLenghtInWinkart();
        }

       public string[] GetSecurityActiveUserParameters()
       {
           return DataBase.GetSecurityActiveUserParameters();
       }
    }
}
