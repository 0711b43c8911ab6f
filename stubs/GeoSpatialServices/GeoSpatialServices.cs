// Stand-in for SQL Server's spatial types (Microsoft.SqlServer.Types), which Entity Framework's DbGeography needs and Mono lacks;
// compiled into WebKartApi (008) by its project file.
using System;
using System.Data.Entity;
using System.Data.Entity.Spatial;
using System.Globalization;
using System.Text.RegularExpressions;

namespace WebKartApi.Helpers
{
    /// <summary>
    /// The spatial provider behind DbGeography for the geo-fence checks. Entity Framework's own provider
    /// needs SQL Server's native spatial types, which Mono lacks; this one reads POINT(longitude latitude)
    /// and measures the great-circle (haversine) distance in metres on the mean earth sphere. Any other
    /// spatial operation is not supported.
    /// </summary>
    public class GeoSpatialServices : DbSpatialServices
    {
        private const double EarthRadius = 6371008.8;

        private static readonly Regex PointText = new Regex(@"^\s*POINT\s*\(\s*([-+]?[0-9]*\.?[0-9]+(?:[eE][-+]?[0-9]+)?)\s+([-+]?[0-9]*\.?[0-9]+(?:[eE][-+]?[0-9]+)?)\s*\)\s*$", RegexOptions.IgnoreCase);

        private class GeoPoint
        {
            public double Longitude;
            public double Latitude;
        }

        private static double ToRadians(double degrees)
        {
            return degrees * Math.PI / 180;
        }

        /// <summary>
        /// Every member that throws NotSupportedException is one that Entity Framework's SQL Server
        /// provider carries out. Only the two GeographyFromText overloads and the geography
        /// Distance do any work here.
        /// </summary>
        public override byte[] AsBinary(DbGeography geographyValue) { throw new NotSupportedException(); }
        public override byte[] AsBinary(DbGeometry geometryValue) { throw new NotSupportedException(); }
        public override string AsGml(DbGeography geographyValue) { throw new NotSupportedException(); }
        public override string AsGml(DbGeometry geometryValue) { throw new NotSupportedException(); }
        /// <summary>
        /// Because this throws, DbGeography.AsText() throws for the values this provider makes,
        /// while the SQL Server provider gives back their well-known text.
        /// </summary>
        public override string AsText(DbGeography geographyValue) { throw new NotSupportedException(); }
        public override string AsText(DbGeometry geometryValue) { throw new NotSupportedException(); }
        public override DbGeography Buffer(DbGeography geographyValue, double distance) { throw new NotSupportedException(); }
        public override DbGeometry Buffer(DbGeometry geometryValue, double distance) { throw new NotSupportedException(); }
        public override bool Contains(DbGeometry geometryValue, DbGeometry otherGeometry) { throw new NotSupportedException(); }
        public override object CreateProviderValue(DbGeographyWellKnownValue wellKnownValue) { throw new NotSupportedException(); }
        public override object CreateProviderValue(DbGeometryWellKnownValue wellKnownValue) { throw new NotSupportedException(); }
        public override DbGeographyWellKnownValue CreateWellKnownValue(DbGeography geographyValue) { throw new NotSupportedException(); }
        public override DbGeometryWellKnownValue CreateWellKnownValue(DbGeometry geometryValue) { throw new NotSupportedException(); }
        public override bool Crosses(DbGeometry geometryValue, DbGeometry otherGeometry) { throw new NotSupportedException(); }
        public override DbGeography Difference(DbGeography geographyValue, DbGeography otherGeography) { throw new NotSupportedException(); }
        public override DbGeometry Difference(DbGeometry geometryValue, DbGeometry otherGeometry) { throw new NotSupportedException(); }
        public override bool Disjoint(DbGeography geographyValue, DbGeography otherGeography) { throw new NotSupportedException(); }
        public override bool Disjoint(DbGeometry geometryValue, DbGeometry otherGeometry) { throw new NotSupportedException(); }
        /// <summary>
        /// Uses the haversine formula on a sphere of radius EarthRadius, while SQL Server measures
        /// geography distance on the ellipsoid of the coordinate system, so results can differ
        /// slightly. For one degree of latitude, dLat is about 0.0174533 and a is about 7.6152e-5,
        /// giving 2 × 6371008.8 × 0.0087266 ≈ 111,195 m. Both values must come from
        /// GeographyFromText here, because the provider values are cast to GeoPoint and anything
        /// else throws InvalidCastException.
        /// </summary>
        public override double Distance(DbGeography geographyValue, DbGeography otherGeography)
        {
            var from = (GeoPoint)geographyValue.ProviderValue;
            var to = (GeoPoint)otherGeography.ProviderValue;
            double dLat = ToRadians(to.Latitude - from.Latitude);
            double dLon = ToRadians(to.Longitude - from.Longitude);
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) +
                       Math.Cos(ToRadians(from.Latitude)) * Math.Cos(ToRadians(to.Latitude)) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            return 2 * EarthRadius * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }
        public override double Distance(DbGeometry geometryValue, DbGeometry otherGeometry) { throw new NotSupportedException(); }
        public override DbGeography ElementAt(DbGeography geographyValue, int index) { throw new NotSupportedException(); }
        public override DbGeometry ElementAt(DbGeometry geometryValue, int index) { throw new NotSupportedException(); }
        public override DbGeography GeographyCollectionFromBinary(byte[] geographyCollectionWellKnownBinary, int coordinateSystemId) { throw new NotSupportedException(); }
        public override DbGeography GeographyCollectionFromText(string geographyCollectionWellKnownText, int coordinateSystemId) { throw new NotSupportedException(); }
        public override DbGeography GeographyFromBinary(byte[] wellKnownBinary) { throw new NotSupportedException(); }
        public override DbGeography GeographyFromBinary(byte[] wellKnownBinary, int coordinateSystemId) { throw new NotSupportedException(); }
        public override DbGeography GeographyFromGml(string geographyMarkup) { throw new NotSupportedException(); }
        public override DbGeography GeographyFromGml(string geographyMarkup, int coordinateSystemId) { throw new NotSupportedException(); }
        public override DbGeography GeographyFromProviderValue(object providerValue) { throw new NotSupportedException(); }
        public override DbGeography GeographyFromText(string wellKnownText)
        {
            return GeographyFromText(wellKnownText, DbGeography.DefaultCoordinateSystemId);
        }
        /// <summary>
        /// coordinateSystemId is ignored. Reading CoordinateSystemId on the result calls
        /// GetCoordinateSystemId, which throws in this provider, while SQL Server's provider
        /// returns the id it was given.
        /// </summary>
        public override DbGeography GeographyFromText(string wellKnownText, int coordinateSystemId)
        {
            // Only a single POINT with exactly two numbers is accepted. LINESTRING, POLYGON, POINT
            // EMPTY and points with Z or M values all give FormatException here, though SQL Server
            // parses them. A null text is matched as empty, so it also fails with FormatException.
            var match = PointText.Match(wellKnownText ?? string.Empty);
            if (!match.Success)
            {
                throw new FormatException("Only POINT(longitude latitude) is supported: " + wellKnownText);
            }
            var point = new GeoPoint
            {
                Longitude = double.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture),
                Latitude = double.Parse(match.Groups[2].Value, CultureInfo.InvariantCulture)
            };
            if (Math.Abs(point.Latitude) > 90 || Math.Abs(point.Longitude) > 180)
            {
                throw new FormatException("Latitude must be within -90..90 and longitude within -180..180: " + wellKnownText);
            }
            return CreateGeography(this, point);
        }
        public override DbGeography GeographyLineFromBinary(byte[] lineWellKnownBinary, int coordinateSystemId) { throw new NotSupportedException(); }
        public override DbGeography GeographyLineFromText(string lineWellKnownText, int coordinateSystemId) { throw new NotSupportedException(); }
        public override DbGeography GeographyMultiLineFromBinary(byte[] multiLineWellKnownBinary, int coordinateSystemId) { throw new NotSupportedException(); }
        public override DbGeography GeographyMultiLineFromText(string multiLineWellKnownText, int coordinateSystemId) { throw new NotSupportedException(); }
        public override DbGeography GeographyMultiPointFromBinary(byte[] multiPointWellKnownBinary, int coordinateSystemId) { throw new NotSupportedException(); }
        public override DbGeography GeographyMultiPointFromText(string multiPointWellKnownText, int coordinateSystemId) { throw new NotSupportedException(); }
        public override DbGeography GeographyMultiPolygonFromBinary(byte[] multiPolygonWellKnownBinary, int coordinateSystemId) { throw new NotSupportedException(); }
        public override DbGeography GeographyMultiPolygonFromText(string multiPolygonKnownText, int coordinateSystemId) { throw new NotSupportedException(); }
        public override DbGeography GeographyPointFromBinary(byte[] pointWellKnownBinary, int coordinateSystemId) { throw new NotSupportedException(); }
        public override DbGeography GeographyPointFromText(string pointWellKnownText, int coordinateSystemId) { throw new NotSupportedException(); }
        public override DbGeography GeographyPolygonFromBinary(byte[] polygonWellKnownBinary, int coordinateSystemId) { throw new NotSupportedException(); }
        public override DbGeography GeographyPolygonFromText(string polygonWellKnownText, int coordinateSystemId) { throw new NotSupportedException(); }
        public override DbGeometry GeometryCollectionFromBinary(byte[] geometryCollectionWellKnownBinary, int coordinateSystemId) { throw new NotSupportedException(); }
        public override DbGeometry GeometryCollectionFromText(string geometryCollectionWellKnownText, int coordinateSystemId) { throw new NotSupportedException(); }
        public override DbGeometry GeometryFromBinary(byte[] wellKnownBinary) { throw new NotSupportedException(); }
        public override DbGeometry GeometryFromBinary(byte[] wellKnownBinary, int coordinateSystemId) { throw new NotSupportedException(); }
        public override DbGeometry GeometryFromGml(string geometryMarkup) { throw new NotSupportedException(); }
        public override DbGeometry GeometryFromGml(string geometryMarkup, int coordinateSystemId) { throw new NotSupportedException(); }
        public override DbGeometry GeometryFromProviderValue(object providerValue) { throw new NotSupportedException(); }
        public override DbGeometry GeometryFromText(string wellKnownText) { throw new NotSupportedException(); }
        public override DbGeometry GeometryFromText(string wellKnownText, int coordinateSystemId) { throw new NotSupportedException(); }
        public override DbGeometry GeometryLineFromBinary(byte[] lineWellKnownBinary, int coordinateSystemId) { throw new NotSupportedException(); }
        public override DbGeometry GeometryLineFromText(string lineWellKnownText, int coordinateSystemId) { throw new NotSupportedException(); }
        public override DbGeometry GeometryMultiLineFromBinary(byte[] multiLineWellKnownBinary, int coordinateSystemId) { throw new NotSupportedException(); }
        public override DbGeometry GeometryMultiLineFromText(string multiLineWellKnownText, int coordinateSystemId) { throw new NotSupportedException(); }
        public override DbGeometry GeometryMultiPointFromBinary(byte[] multiPointWellKnownBinary, int coordinateSystemId) { throw new NotSupportedException(); }
        public override DbGeometry GeometryMultiPointFromText(string multiPointWellKnownText, int coordinateSystemId) { throw new NotSupportedException(); }
        public override DbGeometry GeometryMultiPolygonFromBinary(byte[] multiPolygonWellKnownBinary, int coordinateSystemId) { throw new NotSupportedException(); }
        public override DbGeometry GeometryMultiPolygonFromText(string multiPolygonKnownText, int coordinateSystemId) { throw new NotSupportedException(); }
        public override DbGeometry GeometryPointFromBinary(byte[] pointWellKnownBinary, int coordinateSystemId) { throw new NotSupportedException(); }
        public override DbGeometry GeometryPointFromText(string pointWellKnownText, int coordinateSystemId) { throw new NotSupportedException(); }
        public override DbGeometry GeometryPolygonFromBinary(byte[] polygonWellKnownBinary, int coordinateSystemId) { throw new NotSupportedException(); }
        public override DbGeometry GeometryPolygonFromText(string polygonWellKnownText, int coordinateSystemId) { throw new NotSupportedException(); }
        public override double? GetArea(DbGeography geographyValue) { throw new NotSupportedException(); }
        public override double? GetArea(DbGeometry geometryValue) { throw new NotSupportedException(); }
        public override DbGeometry GetBoundary(DbGeometry geometryValue) { throw new NotSupportedException(); }
        public override DbGeometry GetCentroid(DbGeometry geometryValue) { throw new NotSupportedException(); }
        public override DbGeometry GetConvexHull(DbGeometry geometryValue) { throw new NotSupportedException(); }
        public override int GetCoordinateSystemId(DbGeography geographyValue) { throw new NotSupportedException(); }
        public override int GetCoordinateSystemId(DbGeometry geometryValue) { throw new NotSupportedException(); }
        public override int GetDimension(DbGeography geographyValue) { throw new NotSupportedException(); }
        public override int GetDimension(DbGeometry geometryValue) { throw new NotSupportedException(); }
        public override int? GetElementCount(DbGeography geographyValue) { throw new NotSupportedException(); }
        public override int? GetElementCount(DbGeometry geometryValue) { throw new NotSupportedException(); }
        public override double? GetElevation(DbGeography geographyValue) { throw new NotSupportedException(); }
        public override double? GetElevation(DbGeometry geometryValue) { throw new NotSupportedException(); }
        public override DbGeography GetEndPoint(DbGeography geographyValue) { throw new NotSupportedException(); }
        public override DbGeometry GetEndPoint(DbGeometry geometryValue) { throw new NotSupportedException(); }
        public override DbGeometry GetEnvelope(DbGeometry geometryValue) { throw new NotSupportedException(); }
        public override DbGeometry GetExteriorRing(DbGeometry geometryValue) { throw new NotSupportedException(); }
        public override int? GetInteriorRingCount(DbGeometry geometryValue) { throw new NotSupportedException(); }
        public override bool? GetIsClosed(DbGeography geographyValue) { throw new NotSupportedException(); }
        public override bool? GetIsClosed(DbGeometry geometryValue) { throw new NotSupportedException(); }
        public override bool GetIsEmpty(DbGeography geographyValue) { throw new NotSupportedException(); }
        public override bool GetIsEmpty(DbGeometry geometryValue) { throw new NotSupportedException(); }
        public override bool? GetIsRing(DbGeometry geometryValue) { throw new NotSupportedException(); }
        public override bool GetIsSimple(DbGeometry geometryValue) { throw new NotSupportedException(); }
        public override bool GetIsValid(DbGeometry geometryValue) { throw new NotSupportedException(); }
        /// <summary>
        /// Because this throws, DbGeography.Latitude throws for points from this provider, unlike
        /// the SQL Server provider, which returns the point's latitude.
        /// </summary>
        public override double? GetLatitude(DbGeography geographyValue) { throw new NotSupportedException(); }
        public override double? GetLength(DbGeography geographyValue) { throw new NotSupportedException(); }
        public override double? GetLength(DbGeometry geometryValue) { throw new NotSupportedException(); }
        /// <summary>
        /// Because this throws, DbGeography.Longitude throws here too, unlike the SQL Server
        /// provider, which returns the point's longitude.
        /// </summary>
        public override double? GetLongitude(DbGeography geographyValue) { throw new NotSupportedException(); }
        public override double? GetMeasure(DbGeography geographyValue) { throw new NotSupportedException(); }
        public override double? GetMeasure(DbGeometry geometryValue) { throw new NotSupportedException(); }
        public override int? GetPointCount(DbGeography geographyValue) { throw new NotSupportedException(); }
        public override int? GetPointCount(DbGeometry geometryValue) { throw new NotSupportedException(); }
        public override DbGeometry GetPointOnSurface(DbGeometry geometryValue) { throw new NotSupportedException(); }
        public override string GetSpatialTypeName(DbGeography geographyValue) { throw new NotSupportedException(); }
        public override string GetSpatialTypeName(DbGeometry geometryValue) { throw new NotSupportedException(); }
        public override DbGeography GetStartPoint(DbGeography geographyValue) { throw new NotSupportedException(); }
        public override DbGeometry GetStartPoint(DbGeometry geometryValue) { throw new NotSupportedException(); }
        public override double? GetXCoordinate(DbGeometry geometryValue) { throw new NotSupportedException(); }
        public override double? GetYCoordinate(DbGeometry geometryValue) { throw new NotSupportedException(); }
        public override DbGeometry InteriorRingAt(DbGeometry geometryValue, int index) { throw new NotSupportedException(); }
        public override DbGeography Intersection(DbGeography geographyValue, DbGeography otherGeography) { throw new NotSupportedException(); }
        public override DbGeometry Intersection(DbGeometry geometryValue, DbGeometry otherGeometry) { throw new NotSupportedException(); }
        /// <summary>
        /// Intersects throws, so geo-fence checks can only compare distances between points, not
        /// test whether a point lies inside a region.
        /// </summary>
        public override bool Intersects(DbGeography geographyValue, DbGeography otherGeography) { throw new NotSupportedException(); }
        public override bool Intersects(DbGeometry geometryValue, DbGeometry otherGeometry) { throw new NotSupportedException(); }
        public override bool Overlaps(DbGeometry geometryValue, DbGeometry otherGeometry) { throw new NotSupportedException(); }
        public override DbGeography PointAt(DbGeography geographyValue, int index) { throw new NotSupportedException(); }
        public override DbGeometry PointAt(DbGeometry geometryValue, int index) { throw new NotSupportedException(); }
        public override bool Relate(DbGeometry geometryValue, DbGeometry otherGeometry, string matrix) { throw new NotSupportedException(); }
        public override bool SpatialEquals(DbGeography geographyValue, DbGeography otherGeography) { throw new NotSupportedException(); }
        public override bool SpatialEquals(DbGeometry geometryValue, DbGeometry otherGeometry) { throw new NotSupportedException(); }
        public override DbGeography SymmetricDifference(DbGeography geographyValue, DbGeography otherGeography) { throw new NotSupportedException(); }
        public override DbGeometry SymmetricDifference(DbGeometry geometryValue, DbGeometry otherGeometry) { throw new NotSupportedException(); }
        public override bool Touches(DbGeometry geometryValue, DbGeometry otherGeometry) { throw new NotSupportedException(); }
        public override DbGeography Union(DbGeography geographyValue, DbGeography otherGeography) { throw new NotSupportedException(); }
        public override DbGeometry Union(DbGeometry geometryValue, DbGeometry otherGeometry) { throw new NotSupportedException(); }
        public override bool Within(DbGeometry geometryValue, DbGeometry otherGeometry) { throw new NotSupportedException(); }
    }

    /// <summary>
    /// Makes GeoSpatialServices the provider of every DbGeography the API creates.
    /// </summary>
    public class GeoDbConfiguration : DbConfiguration
    {
        public GeoDbConfiguration()
        {
            SetDefaultSpatialServices(new GeoSpatialServices());
        }
    }
}
