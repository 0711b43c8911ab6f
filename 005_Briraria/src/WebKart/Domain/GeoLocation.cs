/*
 * Stores circular areas (centre longitude and latitude plus a radius) in the GeoLocation table,
 * along with the persons and sections allowed in each, and answers overlap and nearest-area
 * questions against the stored set. The older overloads build SQL text, guarding it with SqlNumber
 * and SqlText, and report failure as false or an empty table; the list-taking overloads use
 * parameters and then rewrite the allowed lists through SaveAllowed. Distances come from
 * DistanceTo in kilometres, which IsLocationIntersecting turns into metres.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;


namespace Briraria.WebKart.Domain
{
    public class GeoLocation
    {
        public bool AddGeoLocation(string longitude, string latitude, int radius, string Name)
        {
            // Both coordinates must parse as invariant-culture numbers; if either fails, false is
            // returned before any SQL is built.
            string lon = SqlNumber(longitude), lat = SqlNumber(latitude);
            if (lon == null || lat == null) return false;
            // Numbers go in unquoted; only the name is quoted, after SqlText doubles its
            // apostrophes.
            string sql = string.Format("insert into GeoLocation(long , lat , radius , name) values({0} , {1} , {2} , '{3}')", lon, lat, radius, SqlText(Name));
            try
            {
                BrirariaDbConnection.BrirariaExecuteNonQuery(sql);
                return true;
            }
            catch
            {
                // Any database error is reported only as false; the exception is discarded.
                return false;
            }

        }

        public bool ModifyGeoLocation(long id, string longitude, string latitude, int radius, string Name)
        {
            string lon = SqlNumber(longitude), lat = SqlNumber(latitude);
            if (lon == null || lat == null) return false;
            string sql = string.Format("update GeoLocation set long ={0}  , lat = {1} , radius = {2} , name = '{3}' where id = {4}", lon, lat, radius, SqlText(Name), id);
            try
            {
                BrirariaDbConnection.BrirariaExecuteNonQuery(sql);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public DataTable GetGeoLocation(long id = 0)
        {
            string sql = "select * from GeoLocation ";
            // An id of 0 or below returns every area; a positive id filters on it.
            if (id > 0) sql = sql + "where id = " + id;
            try
            {
                DataTable dt = BrirariaDbConnection.BrirariaExecuteReader(sql).Tables[0];
                return dt;
            }
            catch
            {
                // On failure the result is an empty table with no columns, which
                // IsLocationIntersecting and GetNearestLocation treat as no areas.
                return new DataTable();
            }
        }

        public bool DeleteGeoLocation(long id)
        {
            string sql = "delete GeoLocation where id = " + id;
            try
            {
                BrirariaDbConnection.BrirariaExecuteNonQuery(sql);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public DataTable GetIoPageLocation(int pageNo)
        {
            string sql = "select long as Longtitude , lat as Latitude , image from GeoLocationIoRecord where pageNo = " + pageNo;
            try
            {
                DataTable dt = BrirariaDbConnection.BrirariaExecuteReader(sql).Tables[0];
                // Every row's image is converted; a page with no rows throws and returns
                // an empty table.
                byte[] img = (byte[])dt.Rows[0]["image"];
                string str = "data:image/octet-stream;base64," + Convert.ToBase64String(img);
                string[] strs = new string[dt.Rows.Count];
                // Rows after the first use "as", so a row whose image is not byte[] keeps a null
                // slot and its new image cell stays DBNull.
                for (int i = 1; i < strs.Length; i++)
                {
                    byte[] b = dt.Rows[i]["image"] as byte[];
                    if (b != null) strs[i] = "data:image/octet-stream;base64," + Convert.ToBase64String(b);
                }
                // A column's type cannot change once the table holds rows, so the byte[] column is
                // dropped and re-added as string, landing at index 2 after Longtitude and
                // Latitude.
                dt.Columns.Remove("image");
                dt.Columns.Add("image", typeof(string));
                dt.Rows[0][2] = str;
                for (int i = 1; i < strs.Length; i++)
                    if (strs[i] != null) dt.Rows[i][2] = strs[i];
                return dt;
            }
            catch
            {
                return new DataTable();
            }
        }

        /// <summary>
        /// Adds the area with the persons and sections allowed to clock in it; empty lists allow
        /// everyone.
        /// </summary>
        public bool AddGeoLocation(string longitude, string latitude, int radius, string Name, List<string> personnelList, List<string> sectionList)
        {
            double lon, lat;
            if (!double.TryParse(longitude, NumberStyles.Float, CultureInfo.InvariantCulture, out lon) ||
                !double.TryParse(latitude, NumberStyles.Float, CultureInfo.InvariantCulture, out lat)) return false;
            // SCOPE_IDENTITY in the same batch returns the id just generated by this insert, which
            // links the allowed lists to the new row.
            string id = BrirariaDbConnection.BrirariaExecuteScalarWithParameters(
                "insert into GeoLocation(long , lat , radius , name) values(@long , @lat , @radius , @name) SELECT SCOPE_IDENTITY()",
                new[]
                {
                    new SqlParameter { ParameterName = "long", Value = lon },
                    new SqlParameter { ParameterName = "lat", Value = lat },
                    new SqlParameter { ParameterName = "radius", Value = radius },
                    new SqlParameter { ParameterName = "name", Value = Name ?? string.Empty },
                });
            // An empty id skips SaveAllowed; likewise the && in ModifyGeoLocation below skips it
            // when the update fails.
            return !string.IsNullOrEmpty(id) && SaveAllowed(long.Parse(id, CultureInfo.InvariantCulture), personnelList, sectionList);
        }

        public bool ModifyGeoLocation(long id, string longitude, string latitude, int radius, string Name, List<string> personnelList, List<string> sectionList)
        {
            return ModifyGeoLocation(id, longitude, latitude, radius, Name) && SaveAllowed(id, personnelList, sectionList);
        }

        private static bool SaveAllowed(long id, List<string> personnelList, List<string> sectionList)
        {
            var idParam = new[] { new SqlParameter { ParameterName = "id", Value = id } };
            // Existing allowed rows are deleted first, so the lists given fully replace the old
            // ones; a null list counts as empty.
            bool saved = BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs("delete GeoLocationPersonel where GeoLocationId = @id delete GeoLocationSection where GeoLocationId = @id", idParam);
            // &= does not short-circuit: every insert still runs after a failure, and one false
            // makes the whole result false.
            foreach (string perno in personnelList ?? new List<string>())
                saved &= BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs("insert into GeoLocationPersonel(GeoLocationId , Perno) values(@id , @value)",
                    new[] { new SqlParameter { ParameterName = "id", Value = id }, new SqlParameter { ParameterName = "value", Value = perno } });
            foreach (string section in sectionList ?? new List<string>())
                saved &= BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs("insert into GeoLocationSection(GeoLocationId , Section) values(@id , @value)",
                    new[] { new SqlParameter { ParameterName = "id", Value = id }, new SqlParameter { ParameterName = "value", Value = section } });
            return saved;
        }

        public DataTable GetGeoLocationAllowedPersonels(long id)
        {
            return BrirariaDbConnection.BrirariaExecuteReaderWithParams("select Perno from GeoLocationPersonel where GeoLocationId = @id",
                new[] { new SqlParameter { ParameterName = "id", Value = id } }).Tables[0];
        }

        public DataTable GetGeoLocationAllowedSections(long id)
        {
            return BrirariaDbConnection.BrirariaExecuteReaderWithParams("select Section from GeoLocationSection where GeoLocationId = @id",
                new[] { new SqlParameter { ParameterName = "id", Value = id } }).Tables[0];
        }

        /// <summary>
        /// Whether a circle (radius in metres) overlaps an area already defined.
        /// </summary>
        public bool IsLocationIntersecting(double longitude, double latitude, double radius)
        {
            // Areas overlap when the centre distance in metres is below the sum of the radii:
            // centres 300 m apart with radii 100 and 150 give 300 < 250, so false.
            return GetGeoLocation().AsEnumerable().Any(r =>
                DistanceTo(latitude, longitude, ToDouble(r["lat"].ToString()), ToDouble(r["long"].ToString())) * 1000 < radius + ToDouble(r["radius"].ToString()));
        }

        /// <summary>
        /// The name of the defined area whose centre is closest to the point.
        /// </summary>
        public string GetNearestLocation(double longitude, double latitude)
        {
            var nearest = GetGeoLocation().AsEnumerable()
                .OrderBy(r => DistanceTo(latitude, longitude, ToDouble(r["lat"].ToString()), ToDouble(r["long"].ToString())))
                .FirstOrDefault();
            return nearest == null ? string.Empty : nearest["name"].ToString();
        }

        private static string SqlNumber(string value)
        {
            double number;
            if (!double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number)) return null;
            // The invariant "R" form round-trips the value and uses "." as decimal point; text
            // such as "51,4" fails to parse under NumberStyles.Float and yields null.
            return number.ToString("R", CultureInfo.InvariantCulture);
        }

        private static string SqlText(string value)
        {
            // Null becomes empty text, and each ' becomes '' so the name stays inside its SQL
            // string literal.
            return (value ?? string.Empty).Replace("'", "''");
        }

        double ToDouble(string str, NumberStyles style = NumberStyles.Number, CultureInfo culture = null)
        {
            if (culture == null) culture = CultureInfo.InvariantCulture;
            double result;
            // A failed parse leaves result at 0, so a bad stored value counts as coordinate 0 or
            // radius 0; NumberStyles.Number accepts thousands separators but not exponents.
            double.TryParse(str, style, culture, out result);
            return result;
        }

        double DistanceTo(double lat1, double lon1, double lat2, double lon2)
        {
            // Spherical law of cosines: degrees become radians, and the cosine of the central
            // angle is computed from both latitudes and the longitude difference.
            double rlat1 = Math.PI * lat1 / 180;
            double rlat2 = Math.PI * lat2 / 180;
            double theta = lon1 - lon2;
            double rtheta = Math.PI * theta / 180;
            double dist =
                Math.Sin(rlat1) * Math.Sin(rlat2) + Math.Cos(rlat1) *
                Math.Cos(rlat2) * Math.Cos(rtheta);
            // Rounding can push the cosine slightly above 1 for identical points; it is capped
            // at 1 so Acos gives 0 rather than NaN.
            dist = Math.Acos(Math.Min(dist, 1));
            dist = dist * 180 / Math.PI;
            // The angle in degrees times 60 gives nautical miles, times 1.1515 statute miles, and
            // the return multiplies by 1.609344 for kilometres; for example 1 degree comes to
            // about 111.2 km.
            dist = dist * 60 * 1.1515;

            return dist * 1.609344;
        }
    }
}
