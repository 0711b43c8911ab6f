/*
 * Reads the first value of the Username and Token request headers and returns null when a header
 * is absent. The authorization filter rejects both null and blank results.
 */
using System.Linq;
using System.Net.Http;

namespace WebKartApi.Helpers
{
    public class HttpHeaderHelper
    {
        public static string GetUsername(HttpRequestMessage request)
        {
            if (request.Headers.TryGetValues("Username", out var token))
            {
                return token.FirstOrDefault();
            }
            return null;
        }

        public static string GetToken(HttpRequestMessage request)
        {
            // TryGetValues leaves token null when the header is missing, and the null check covers
            // that case.
            request.Headers.TryGetValues("Token", out var token);
            if (token != null && token.Any())
            {
                return token.FirstOrDefault();
            }
            return null;
        }
    }
}
