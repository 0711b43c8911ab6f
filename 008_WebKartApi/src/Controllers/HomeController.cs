/*
 * Answers a GET with a JSON string holding the executing assembly's file version and a fixed
 * publish label; AllowGet is needed because MVC's Json otherwise refuses GET requests.
 */
using System;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Web.Http;
using System.Web.Mvc;
using WebKart;

namespace WebKartApi.Controllers
{
    public class HomeController : System.Web.Mvc.Controller
    {
        public ActionResult Index()
        {
            
         var assemblyInfo = FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);

            return Json("Version " + assemblyInfo.FileVersion + " publish date "+ $"2025-02-25" +" ;",JsonRequestBehavior.AllowGet);
        
        }

       
    }
}
