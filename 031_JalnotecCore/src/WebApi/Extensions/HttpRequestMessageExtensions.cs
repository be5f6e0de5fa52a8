/*
 * Helpers that read the user name, query values, headers and cookies from a Web API request,
 * returning null or an empty string rather than throwing when a value is absent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;

namespace Jalnotec.Core.WebApi.Extensions
{
    public static class HttpRequestMessageExtensions
    {
        /// <summary>
        /// The name of the request's user (with token authentication, the token's user); empty,
        /// never null, when there is none.
        /// </summary>
        public static string GetUsername(this HttpRequestMessage request)
        {
            return request.GetRequestContext()?.Principal?.Identity?.Name ?? string.Empty;
        }

        public static Dictionary<string, string> GetQueryStrings(this HttpRequestMessage request)
        {
            // Keys compare case-insensitively, so a query holding both a=1 and A=2 makes
            // ToDictionary throw on the duplicate key.
            return request.GetQueryNameValuePairs().ToDictionary(kv => kv.Key, kv => kv.Value, System.StringComparer.OrdinalIgnoreCase);
        }

        public static string GetQueryString(this HttpRequestMessage request, string key)
        {
            var queryStrings = request.GetQueryNameValuePairs();
            if (queryStrings == null)
            {
                return null;
            }

            var match = queryStrings.FirstOrDefault(kv => string.Compare(kv.Key, key, true) == 0);
            // Matching ignores case, and the first matching pair wins. When nothing matches, the
            // default pair's null Value counts as blank, so missing and blank values both return
            // null.
            return match.Value.IsBlank() ? null : match.Value;
        }

        public static string GetHeader(this HttpRequestMessage request, string key)
        {
            System.Collections.Generic.IEnumerable<string> keys = null;
            if (!request.Headers.TryGetValues(key, out keys))
            {
                return null;
            }

            // Only the first value of a repeated header is returned.
            return keys.First();
        }

        public static string GetCookie(this HttpRequestMessage request, string cookieName)
        {
            CookieHeaderValue cookie = request.Headers.GetCookies(cookieName).FirstOrDefault();
            if (cookie != null)
            {
                // Uses the first Cookie header that holds that name.
                return cookie[cookieName].Value;
            }

            return null;
        }
    }
}
