/*
 * Manages geofenced locations over HTTP and decides whether a reported coordinate lies inside one
 * of them. Each action creates a fresh domain GeoLocation object, calls it and wraps the result in
 * a ResponseResultWeb with a ResponseResultType before returning it as JSON. Adding a location
 * runs the lock-count, radius and overlap checks in that order before storing it, while modifying
 * one checks only the radius. IsValidLocation and GetLocationName measure geodesic distances from
 * points to each stored centre and compare them with its radius. IsValidLocation also uses each
 * location's allowed personnel and section tables to decide access.
 */
using System;
using System.Linq;
using System.Web.Http;
using Briraria.WebKart.Domain;
using WebKartApi.Helpers;
using WebKartApi.Models;
using static WebKartApi.Models.Enum;

namespace WebKartApi.Controllers
{
    public class GeoLocationController : BaseApiController
    {
        /// <summary>
        /// Returns the domain's location table for id, which defaults to 0 when the query omits it.
        /// AddGeoLocation and IsValidLocation call the same domain method with no argument and
        /// treat its rows as the stored locations, reading the long, lat, radius and id columns.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetGeoLocation(long id = 0)
        {
            // Every action here uses this pattern. On success it sets Values and Ok. On any
            // exception the catch sets Fail and puts the full exception text, stack trace
            // included, in Message.
            ResponseResultWeb<System.Data.DataTable> response = new ResponseResultWeb<System.Data.DataTable>();
            try
            {
                Briraria.WebKart.Domain.GeoLocation geoLocation = new Briraria.WebKart.Domain.GeoLocation();
                response.Values = geoLocation.GetGeoLocation(id);
                response.ResponseResultType = ResponseResultType.Ok;
            }
            catch (Exception exception)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.Message = exception.ToString();
            }
            return Json(response);

        }

        /// <summary>
        /// IsValidLocation filters this table by its Perno column. An empty table together with an
        /// empty section table means the location accepts everyone.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetGeoLocationAllowedPersonels(long id)
        {
            ResponseResultWeb<System.Data.DataTable> response = new ResponseResultWeb<System.Data.DataTable>();
            try
            {
                Briraria.WebKart.Domain.GeoLocation geoLocation = new Briraria.WebKart.Domain.GeoLocation();
                response.Values = geoLocation.GetGeoLocationAllowedPersonels(id);
                response.ResponseResultType = ResponseResultType.Ok;
            }
            catch (Exception exception)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.Message = exception.ToString();
            }
            return Json(response);
        }


        [HttpGet]
        public IHttpActionResult GetGeoLocationAllowedSections(long id)
        {
            ResponseResultWeb<System.Data.DataTable> response = new ResponseResultWeb<System.Data.DataTable>();
            try
            {
                Briraria.WebKart.Domain.GeoLocation geoLocation = new Briraria.WebKart.Domain.GeoLocation();
                response.Values = geoLocation.GetGeoLocationAllowedSections(id);
                response.ResponseResultType = ResponseResultType.Ok;
            }
            catch (Exception exception)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.Message = exception.ToString();
            }
            return Json(response);
        }



        /// <summary>
        /// Runs its checks in a fixed order and returns at the first failure with CanNotSave and
        /// Values false. The order is the stored-location count against the lock, then the radius
        /// cap, then overlap with existing locations. The location is stored with its personnel and
        /// section lists only when all three pass.
        /// </summary>
        [HttpPost]
        public IHttpActionResult AddGeoLocation(GeoLocationModel geoLocation)
        {
            ResponseResultWeb<bool> response = new ResponseResultWeb<bool>();
            try
            {
                // Names are cut to their first 100 characters, so a 130-character name becomes
                // 100. A null Name throws here and ends as Fail.
                if (geoLocation.Name.Length > 100)
                {
                    geoLocation.Name = geoLocation.Name.Substring(0, 100);
                }
                Briraria.WebKart.Domain.GeoLocation geoLocationBll = new Briraria.WebKart.Domain.GeoLocation();
                // Compares the number of stored locations with the GeoFenceCount value from the
                // first row of the lock data. int.Parse throws if that value is not an integer,
                // and the catch reports that as Fail.
                if (geoLocationBll.GetGeoLocation().Rows.Count >  int.Parse(LockHelper.GetLockData().Rows[0]["GeoFenceCount"].ToString()))
                {
                    response.ResponseResultType = ResponseResultType.CanNotSave;
                    response.Values = false;
                    response.Message = "تعداد موقعیت جغرافیایی بیش تر از تعداد تعیین شده در قفل می باشد";
                    return Json(response);
                }
                // A radius above 200 is refused and exactly 200 passes. ModifyGeoLocation applies
                // the same cap.
                if (geoLocation.radius > 200)
                {
                    response.ResponseResultType = ResponseResultType.CanNotSave;
                    response.Values = false;
                    response.Message = "شعاع موقعیت جغرافیایی تعریف شده نباید بیشتر از 200 متر باشد";
                    return Json(response);
                }
                // Coordinates are passed to the overlap check in the order longitude, latitude,
                // radius, the same order used when storing.
                if (geoLocationBll.IsLocationIntersecting(Convert.ToDouble(geoLocation.Longtitude), Convert.ToDouble(geoLocation.Latitude), Convert.ToDouble(geoLocation.radius)))
                {
                    response.ResponseResultType = ResponseResultType.CanNotSave;
                    response.Values = false;
                    response.Message = "موقعیت جغرافیایی تعریف شده با موقعیت جغرافیایی های دیگر هم پوشانی دارد";
                    return Json(response);
                }
                // Values carries the domain's boolean result, and the status is Ok even when that
                // result is false.
                response.Values = geoLocationBll.AddGeoLocation(geoLocation.Longtitude, geoLocation.Latitude, geoLocation.radius, geoLocation.Name, geoLocation.PersonnelList, geoLocation.SectionList);
                response.ResponseResultType = ResponseResultType.Ok;
            }
            catch (Exception exception)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.Message = exception.ToString();
            }
            return Json(response);

        }


        /// <summary>
        /// Updates the location identified by Id. Only the radius cap is checked. The name is
        /// passed without truncation, and the lock-count and overlap checks of AddGeoLocation are
        /// not run.
        /// </summary>
        [HttpPost]
        public IHttpActionResult ModifyGeoLocation(GeoLocationModel geoLocation)
        {
            ResponseResultWeb<bool> response = new ResponseResultWeb<bool>();
            try
            {
                Briraria.WebKart.Domain.GeoLocation geoLocationBll = new Briraria.WebKart.Domain.GeoLocation();
                if (geoLocation.radius > 200)
                {
                    response.ResponseResultType = ResponseResultType.CanNotSave;
                    response.Values = false;
                    response.Message = "شعاع موقعیت جغرافیایی تعریف شده نباید بیشتر از 200 متر باشد";
                    return Json(response);
                }
                response.Values = geoLocationBll.ModifyGeoLocation(geoLocation.Id,geoLocation.Longtitude, geoLocation.Latitude, geoLocation.radius, geoLocation.Name, geoLocation.PersonnelList, geoLocation.SectionList);
                
                response.ResponseResultType = ResponseResultType.Ok;
            }
            catch (Exception exception)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.Message = exception.ToString();
            }
            return Json(response);

        }



        /// <summary>
        /// Deletion is exposed on HTTP GET with the id taken from the query, and Values is the
        /// domain's result.
        /// </summary>
        [HttpGet]
        public IHttpActionResult DeleteGeoLocation(long id)
        {
            ResponseResultWeb<bool> response = new ResponseResultWeb<bool>();
            try
            {
             
                Briraria.WebKart.Domain.GeoLocation geoLocationBll = new Briraria.WebKart.Domain.GeoLocation();
                response.Values = geoLocationBll.DeleteGeoLocation(id);
                response.ResponseResultType = ResponseResultType.Ok;
            }
            catch (Exception exception)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.Message = exception.ToString();
            }
            return Json(response);

        }



        /// <summary>
        /// Decides whether the posted point lies inside a stored location whose lists admit the
        /// caller's Perno or Section. Values true gives Ok and false gives Fail. With no stored
        /// locations, Values stays false and Message stays empty.
        /// </summary>
        [HttpPost]
        public IHttpActionResult IsValidLocation(GeoLocationModel geoLocation)
        {
            ResponseResultWeb<bool> response = new ResponseResultWeb<bool>();
            try
            {
                // Both lists must be present even though only Perno and Section are read below.
                // The exception is caught and its text is returned as a Fail message.
                if (geoLocation.PersonnelList == null || geoLocation.SectionList == null)
                {
                    throw new ArgumentNullException("personel list and section list can not be null", new Exception());
                }
                // Well-known text puts longitude before latitude. FromText without an SRID uses
                // 4326, so Distance below returns metres.
                var geoPoint = System.Data.Entity.Spatial.DbGeography.FromText($"POINT({geoLocation.Longtitude} {geoLocation.Latitude})");
                Briraria.WebKart.Domain.GeoLocation geoLocationBll = new Briraria.WebKart.Domain.GeoLocation();
                foreach (System.Data.DataRow geoLocationRow in geoLocationBll.GetGeoLocation().Rows)
                {
                    var location = System.Data.Entity.Spatial.DbGeography.FromText($"POINT({geoLocationRow["long"].ToString()} {geoLocationRow["lat"].ToString()})");

                    double? distance = geoPoint.Distance(location);
                    // A null distance compares as false and falls into the out-of-range branch.
                    // For example, a distance of 120 with radius 150 is inside, while 180 is
                    // outside. Rows are tried in table order, and the first row that contains the
                    // point ends the loop.
                    if (distance <= double.Parse(geoLocationRow["radius"].ToString()))
                    {
                        System.Data.DataTable personnelList = geoLocationBll.GetGeoLocationAllowedPersonels(long.Parse(geoLocationRow["id"].ToString()));
                        System.Data.DataTable sectionList = geoLocationBll.GetGeoLocationAllowedSections(long.Parse(geoLocationRow["id"].ToString()));
                        // Access is granted when the location lists no personnel and no sections,
                        // or when the trimmed Perno or Section matches a row. Single quotes are
                        // doubled so the value stays a single DataTable.Select string literal.
                        // Because of short-circuiting, Perno is read only when a list is
                        // non-empty, and Section only when Perno had no match.
                        if ((personnelList.Rows.Count == 0 && sectionList.Rows.Count == 0) || (personnelList.Select("Perno = '"+ geoLocation.Perno.Trim().Replace("'", "''") +"'").Length != 0 || sectionList.Select("Section = '"+ geoLocation.Section.Trim().Replace("'", "''") +"'").Length != 0))
                        {
                            response.Values = true;
                            break;
                        }
                        else
                        {
                            // An in-range location that denies the caller ends the search with
                            // UnAuthorizedLocation, even if a later row would also contain the
                            // point.
                            response.Values = false;
                            response.Message = "شما دسترسی ثبت ورود و خروج در این موقعیت را ندارید";
                            response.RealMessage = "UnAuthorizedLocation";
                           
                            break;
                        }
                    }
                    else
                    {
                        // Each row that does not contain the point writes a log entry naming the
                        // nearest location and sets OutOfRangeLocation. A later row that does
                        // contain the point overwrites Values.
                        Briraria.WebKart.Domain.BrirariaLog.Log($"ورود {geoLocation.Perno} با موقعیت جغرافیایی  ({ geoLocation.Longtitude} ,  {geoLocation.Latitude}) خارج از محدوده ی مجاز ثبت شد و نزدیک ترین محدوده مجاز '{geoLocationBll.GetNearestLocation(Convert.ToDouble(geoLocation.Longtitude), Convert.ToDouble(geoLocation.Latitude))}' می باشد");
                        response.Values = false;
                        response.Message = "موقعیت ثبت شده خارج از محدوده ی مجاز می باشد";
                        response.RealMessage = "OutOfRangeLocation";
                    }
                }
                response.ResponseResultType = response.Values? ResponseResultType.Ok: ResponseResultType.Fail;
               
            
            }
            catch (Exception exception)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.Message = exception.ToString();
            }
            return Json(response);
        }

        /// <summary>
        /// Returns the name of the first stored location, in table order, that contains any point
        /// GetIoPageLocation returns for pageNo.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetLocationName(int pageNo)
        {
            ResponseResultWeb<string> response = new ResponseResultWeb<string>();
            try
            {
                var geoLocations = new Briraria.WebKart.Domain.GeoLocation().GetGeoLocation();
                var ioLocations = new Briraria.WebKart.Domain.GeoLocation().GetIoPageLocation(pageNo);
                bool findLocation = false;
                // The outer loop stops at its next pass once the inner break has set findLocation.
                // Each inner miss sets Values to an empty string with OutOfRangeLocation.
                foreach (System.Data.DataRow geoLocationRow in geoLocations.Rows)
                {
                    var location = System.Data.Entity.Spatial.DbGeography.FromText($"POINT({geoLocationRow["long"].ToString()} {geoLocationRow["lat"].ToString()})");
                    if (findLocation)
                        break;
                    foreach (System.Data.DataRow ioLocationRow in ioLocations.Rows)
                    {
                        var ioLocation =
                            System.Data.Entity.Spatial.DbGeography.FromText($"POINT({ioLocationRow["Longtitude"].ToString()} {ioLocationRow["Latitude"].ToString()})");

                        double? distance = ioLocation.Distance(location);
                        if (distance <= double.Parse(geoLocationRow["radius"].ToString()))
                        {
                            response.Values = geoLocationRow["Name"].ToString();
                            findLocation = true;
                            break;

                        }
                        response.Values = "";
                        response.Message = "موقعیت ثبت شده خارج از محدوده ی مجاز می باشد";
                        response.RealMessage = "OutOfRangeLocation";
                    }
                }
                // The status depends only on the string, so no rows, no match, or a match whose
                // Name is empty all give Fail.
                response.ResponseResultType = !string.IsNullOrEmpty(response.Values) ? ResponseResultType.Ok : ResponseResultType.Fail;
            }
            catch (Exception exception)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.Message = exception.ToString();
            }
            return Json(response);
        }

        /// <summary>
        /// Returns the points stored for one page number, whose Longtitude and Latitude columns
        /// GetLocationName reads.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetIoPageLocation(int pageNo)
        {
            ResponseResultWeb<System.Data.DataTable> response = new ResponseResultWeb<System.Data.DataTable>();
            try
            {
                Briraria.WebKart.Domain.GeoLocation geoLocation = new Briraria.WebKart.Domain.GeoLocation();
                response.Values = geoLocation.GetIoPageLocation(pageNo);
                response.ResponseResultType = ResponseResultType.Ok;
            }
            catch (Exception exception)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.Message = exception.ToString();
            }
            return Json(response);

        }
    }

}
