/*
 * Reads and updates page-access permissions for personnel. GetPermissionList turns a person's own
 * permission string, plus the admin permission rows attached to that person, into a list of
 * EPageAccess values. Positions 1 to 49 of the personal string map to the value with the same
 * number, and positions 1 to 99 of the merged admin strings map to 101 to 199. The POST actions
 * pass fields of an ApiPermission body to PersonelBLL or SettingBLL and report "success" when no
 * exception occurs, while the list actions return DataSets from static domain methods. Every
 * action wraps its result in a ResponseResultWeb and logs exceptions to Elmah as Fail.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Http;
using WebKartApi.Models;
using static WebKartApi.Models.Enum;
using WebKartLib.Infrastructure.BusinessLL;

namespace WebKartApi.Controllers
{
    public class PermissionController : BaseApiController
    {
        [HttpGet]
        [System.Web.Http.Route("CheckHasAccessToReport")]
        public IHttpActionResult CheckHasAccessToReport(string perno)
        {
            var responseResult = new ResponseResultWeb<bool>();
            var personelBLL = new PersonelBLL();
            try
            {
                // Ok is set before the access check runs; if PersonelBLL throws, the catch
                // overwrites it with Fail.
                responseResult.ResponseResultType = ResponseResultType.Ok;
                responseResult.Values = personelBLL.CheckHasAccessToReport(perno);

            }
            catch (Exception ex)
            {
                responseResult.ResponseResultType = ResponseResultType.Fail;
                responseResult.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error((new Exception(ex.Message))));
            }

            return Json(responseResult);
        }

        [HttpGet]
        [System.Web.Http.Route("GetPermissionList")]
        public IHttpActionResult GetPermissionList(string perno)
        {
            var responseResult = new ResponseResultWeb<List<EPageAccess>>();
            var personelBLL = new PersonelBLL();
            try
            {
                // When no person matches, the call ends with CanNotFindPermission and no Values,
                // before any permission string is read.
                var person = personelBLL.BrirariaPersonelDetail(perno, null);
                if (person == null)
                {
                    responseResult.ResponseResultType = ResponseResultType.CanNotFindPermission;
                    return Json(responseResult);
                }
                var personelPermission = person.Permission;
                var permissionList = new List<EPageAccess>();


                int index = string.IsNullOrEmpty(personelPermission) ? 100 : 1;


                // A null, empty or all-whitespace string adds nothing. Otherwise only the first 50
                // characters are kept, and a shorter string makes Substring throw, which the catch
                // reports as Fail.
                if (!string.IsNullOrEmpty(personelPermission) && personelPermission.Trim() != "")
                {
                    personelPermission = personelPermission.Substring(0, 50);
                    index = 1;
                    // Position 0 is skipped, and each "1" at position i adds (EPageAccess)i, so a
                    // string starting "0101" adds values 1 and 3.
                    for (; index < personelPermission.Length; index++)
                    {
                        if (personelPermission[index].ToString() == "1")
                        {
                            permissionList.Add((EPageAccess)index);
                        }
                    }
                }

                index = 100;
                // Tables[0] is read directly, so an AdminPermission with no tables throws and ends
                // as Fail. A null table, or one with no rows, returns just the personal entries
                // with Ok.
                var dt = person.AdminPermission.Tables[0];
                if (dt == null || dt.Rows.Count == 0)
                {
                    responseResult.ResponseResultType = ResponseResultType.Ok;
                    responseResult.Values = permissionList;
                    return Json(responseResult);
                }

                // The buffer starts as 100 '0' characters so the rows can be merged position by
                // position.
                var addPermission = new char[100];
                for (int i = 0; i < 100; i++)
                {
                    addPermission[i] = '0';
                }
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Column 1 of each row holds an admin permission string, which must have at
                    // least 100 characters or the indexing below throws and the call ends as Fail.
                    var perm = dt.Rows[i][1].ToString();


                    for (int j = 0; j < 100; j++)
                    {
                        // ORing the character codes merges the rows. '0' is 0x30 and '1' is 0x31,
                        // so '0'|'1' gives '1' and '0'|'0' stays '0'; a page is granted if any row
                        // grants it.
                        addPermission[j] = (char)(addPermission[j] | perm[j]);
                    }
                }


                // index starts at 100 and is raised before each test, so position k maps to 100+k
                // and position 0 is ignored. For example, a '1' at position 3 adds value 103.
                for (int k = 1; k < addPermission.Length; k++)
                {
                    index++;

                    if (addPermission[k].ToString() == "1")
                    {
                        permissionList.Add((EPageAccess)index);
                    }
                }

                responseResult.ResponseResultType = ResponseResultType.Ok;
                responseResult.Values = permissionList;

            }
            catch (Exception ex)
            {
                responseResult.ResponseResultType = ResponseResultType.Fail;
                responseResult.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error((new Exception(ex.Message))));
            }

            return Json(responseResult);
        }






        [HttpPost]
        public IHttpActionResult UpdatePermission(ApiPermission apiPermission)
        {
            var responseResult = new ResponseResultWeb<List<EPageAccess>>();
            var personelBLL = new PersonelBLL();
            try
            {
                // Both perno and permission come from the posted body; a missing body throws on
                // the field access and returns Fail.
                personelBLL.UpdatePermission(apiPermission.perno, apiPermission.permission);

                responseResult.ResponseResultType = ResponseResultType.Ok;
                // Message is "success" only on this path, and Values is left unset.
                responseResult.Message = "success";
            }
            catch (Exception ex)
            {
                responseResult.ResponseResultType = ResponseResultType.Fail;
                responseResult.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error((new Exception(ex.Message))));
            }

            return Json(responseResult);
        }

        [HttpPost]
        public IHttpActionResult UpdateDefaultPermission(ApiPermission apiPermission)
        {
            var responseResult = new ResponseResultWeb<bool>();
            var personelBLL = new SettingBLL();
            try
            {
                // Only the permission field of the body is used here.
                personelBLL.UpdateDefaultPermission(apiPermission.permission);

                responseResult.ResponseResultType = ResponseResultType.Ok;
                responseResult.Message = "success";
            }
            catch (Exception ex)
            {
                responseResult.ResponseResultType = ResponseResultType.Fail;
                responseResult.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error((new Exception(ex.Message))));
            }

            return Json(responseResult);
        }

        [HttpPost]
        public IHttpActionResult ResetPersonsDedicatedPermission()
        {
            var responseResult = new ResponseResultWeb<bool>();
            var personelBLL = new SettingBLL();
            try
            {
                // Takes no input and reports success as soon as SettingBLL returns.
                personelBLL.ResetPersonsDedicatedPermission();

                responseResult.ResponseResultType = ResponseResultType.Ok;
                responseResult.Message = "success";
            }
            catch (Exception ex)
            {
                responseResult.ResponseResultType = ResponseResultType.Fail;
                responseResult.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error((new Exception(ex.Message))));
            }

            return Json(responseResult);
        }

        [HttpPost]
        public IHttpActionResult UpdateSectionsPersonPermission(ApiPermission apiPermission)
        {
            var responseResult = new ResponseResultWeb<bool>();
            var personelBLL = new SettingBLL();
            try
            {
                // SettingBLL takes permission first and perno second, the reverse of the order
                // used by PersonelBLL.UpdatePermission.
                personelBLL.UpdateSectionsPersonPermission(apiPermission.permission, apiPermission.perno);

                responseResult.ResponseResultType = ResponseResultType.Ok;
                responseResult.Message = "success";
            }
            catch (Exception ex)
            {
                responseResult.ResponseResultType = ResponseResultType.Fail;
                responseResult.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error((new Exception(ex.Message))));
            }

            return Json(responseResult);
        }


        [HttpGet]
        public IHttpActionResult GetPersonelPermissionList()
        {
            var responseResult = new ResponseResultWeb<DataSet>();
            var setting = new SettingBLL();
            try
            {
                // The DataSet from the static Permission.PersonelPermissionList is returned whole
                // with Ok.
                var listPersonels = Briraria.WebKart.Domain.Permission.PersonelPermissionList();

                responseResult.ResponseResultType = ResponseResultType.Ok;
                responseResult.Values = listPersonels;

            }
            catch (Exception ex)
            {
                responseResult.ResponseResultType = ResponseResultType.Fail;
                responseResult.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error((new Exception(ex.Message))));
            }

            return Json(responseResult);
        }

        [HttpGet]
        public IHttpActionResult GetAdminPermissionList()
        {
            var responseResult = new ResponseResultWeb<DataSet>();
            var setting = new SettingBLL();
            try
            {
                // Same pattern as the personnel list, reading AdminPermissionList instead.
                var listPersonels = Briraria.WebKart.Domain.Permission.AdminPermissionList();

                responseResult.ResponseResultType = ResponseResultType.Ok;
                responseResult.Values = listPersonels;

            }
            catch (Exception ex)
            {
                responseResult.ResponseResultType = ResponseResultType.Fail;
                responseResult.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error((new Exception(ex.Message))));
            }

            return Json(responseResult);
        }

        [HttpGet]
        public IHttpActionResult getSectionPermissions(string sectionCode, string adminPerno)
        {
            var responseResult = new ResponseResultWeb<DataSet>();
            try
            {

                // adminPerno is normalized by CreateValidPerson with false before the lookup,
                // while sectionCode is passed on unchanged.
                adminPerno = WinKartWebService.Infrastructure.Common.Utility.CreateValidPerson(adminPerno, false);
                var listPersonels = Briraria.WebKart.Domain.Personels.getSectionPermissions(sectionCode, adminPerno);

                responseResult.ResponseResultType = ResponseResultType.Ok;
                responseResult.Values = listPersonels;

            }
            catch (Exception ex)
            {
                responseResult.ResponseResultType = ResponseResultType.Fail;
                responseResult.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error((new Exception(ex.Message))));
            }

            return Json(responseResult);
        }


    }
}
