/*
 * Reads the staff and administrator permission lists, each returned as a DataSet of permissionID
 * and permissionName rows, by building a SELECT against a table qualified with the database name
 * from BrirariaDbConnection and running it through BrirariaExecuteReader.
 */
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data;

using System.Security.Cryptography;

namespace Briraria.WebKart.Domain
{
public class Permission
{



            public static DataSet PersonelPermissionList()
            {


                string sqlText = @"SELECT " +
                  " permissionID, permissionName " +
                 "FROM " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..brirariaPermission ";

                DataSet dataSetobj = BrirariaDbConnection.BrirariaExecuteReader(sqlText);
                return dataSetobj;
            }
            public static DataSet AdminPermissionList()
            {

                string sqlText = @"SELECT " +
                  " permissionID, permissionName " +
                 "FROM  " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..adminPermission ";

                DataSet dataSetobj = BrirariaDbConnection.BrirariaExecuteReader(sqlText);
                return dataSetobj;
            }

}
}
