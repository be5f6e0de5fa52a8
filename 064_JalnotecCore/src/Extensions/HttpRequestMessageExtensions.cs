/*
 * Extension methods that read the URL, user name, query string, headers, cookies and route data of
 * an HttpRequestMessage. The user name and HttpContext come from the ambient
 * HttpContextProvider.Current rather than from the message, so they depend on the current request
 * context and not on which message is passed. Query-string lookups build a new case-insensitive
 * dictionary on every call. Route data needs the HttpContext stored in the message's Options under
 * the key "HttpContext", and GetRouteData throws without it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.HttpUtilities;
using Microsoft.AspNetCore.Http;
using System.Web;
using Microsoft.AspNetCore.Routing;

namespace Jalnotec.Core.Extensions
{
    public static class HttpRequestMessageExtensions
    {
        /// <summary>
        /// Hands the shared ActualUrl helper three things: a header reader, the raw request URI and
        /// a flag that is true when the scheme is https in any case.
        /// </summary>
        public static Uri ActualUrl(this HttpRequestMessage request)
            => HttpRequestBaseExtensions.ActualUrl(
                name =>
                {
                    // Gives the first value of a header, or null when the header is absent.
                    if (request.Headers.TryGetValues(name, out var values))
                    {
                        return values.FirstOrDefault();
                    }

                    return null;
                },
                request.RequestUri,
                request.RequestUri.Scheme.EqualsIgnoreCase("https"));

        /// <summary>
        /// Gives an empty string, not null, when there is no user, no identity or no name.
        /// </summary>
        public static string GetUsername(this HttpRequestMessage request)
            => request.GetHttpContext().User?.Identity?.Name ?? string.Empty;

        public static Dictionary<string, string> GetQueryStrings(this HttpRequestMessage request)
            => GetQueryStringDictionary(request);

        public static string GetQueryString(this HttpRequestMessage request, string key)
        {
            var queryStrings = GetQueryStringDictionary(request);
            // Null here only means the request or its URI was null.
            if (queryStrings == null)
            {
                return null;
            }

            // A missing key returns null, the same as a missing URI.
            if (!queryStrings.TryGetValue(key, out var value))
            {
                return null;
            }

            return value;
        }

        /// <summary>
        /// A null request yields null; any other request yields the ambient context, whichever
        /// message it is.
        /// </summary>
        public static HttpContext GetHttpContext(this HttpRequestMessage request)
        {
            if (request == null)
            {
                return null;
            }

            return HttpContextProvider.Current.HttpContext;
        }

        /// <summary>
        /// Returns only the first value of a repeated header, and null when the header is absent.
        /// </summary>
        public static string GetHeader(this HttpRequestMessage request, string key)
        {
            if (request.Headers.TryGetValues(key, out var values))
            {
                return values.First();
            }

            return null;
        }

        #region Get Cookie

        public static string GetCookie(this HttpRequestMessage request, string cookieName)
        {
            // Takes the first cookie header that holds the name and reads that cookie from it;
            // null carries through when no header matches.
            var cookieValue = request.Headers.GetCookies(cookieName).FirstOrDefault()?[cookieName];
            return cookieValue?.Value;
        }

        #endregion

        public static HttpRouteData GetRouteData(this HttpRequestMessage request)
        {
            // Looks up the typed key "HttpContext", which must match the name the hosting code
            // used when it stored the context.
            if (request.Options.TryGetValue(
                new HttpRequestOptionsKey<HttpContext>("HttpContext"),
                out var httpContext))
            {
                return new HttpRouteData
                {
                    Values = httpContext.GetRouteData().Values
                };
            }

            throw new NullReferenceException("HttpRequestMessage.Options does not contain HttpContext");
        }

        private static Dictionary<string, string> GetQueryStringDictionary(HttpRequestMessage request)
        {
            if (request?.RequestUri == null)
            {
                return null;
            }

            // Keys are case-insensitive, so ?Page=2 and ?page=2 give the same entry.
            var queryStrings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            var queryStringsKeyValuePairs = HttpUtility.ParseQueryString(request.RequestUri.Query);
            // OfType drops the null key that ParseQueryString gives a value-less part such as
            // "?flag". That collection already merges keys that differ only in case and joins
            // repeated keys, so ?a=1&a=2 becomes "1,2" and Add never sees a duplicate.
            queryStringsKeyValuePairs.AllKeys.OfType<string>().Each(key => queryStrings.Add(key, queryStringsKeyValuePairs[key]));

            return queryStrings;
        }
    }
}
