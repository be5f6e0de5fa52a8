/*
 * Helpers for a Web API HttpRequestMessage: one copies the request headers into a
 * NameValueCollection and hands them, with the request URI, to a NameValueCollection ActualUrl
 * overload; the other finds the ASP.NET HttpContext behind the request.
 */
namespace Jalnotec.Core.Extensions
{
    using System;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Net.Http;
    using System.Web;

    using Jalnotec.Common.Extensions;

    public static class HttpRequestMessageExtensions
    {
        public static Uri ActualUrl(this HttpRequestMessage request)
        {
            NameValueCollection headers = new NameValueCollection();
            // Each header's values are joined with commas, so a header sent with the two values a
            // and b becomes the single entry "a,b".
            request.Headers.Select(o => new { o.Key, o.Value }).ToList().ForEach(o => headers.Add(o.Key, string.Join(",", o.Value.ToArray())));
            // The last argument is true only when the request URI's scheme is https, compared
            // through EqualsIgnoreCase.
            return headers.ActualUrl(request.RequestUri, request.RequestUri.Scheme.EqualsIgnoreCase("https"));
        }

        /// <summary>
        /// https://stackoverflow.com/questions/9317664/accessing-current-httpcontext-from-non-asp-net-request-class-library
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The HttpContext from the HttpRequestMessage or the current, if not HTTP request</returns>
        public static HttpContext GetHttpContext(this HttpRequestMessage request)
        {
            if (request == null)
            {
                return null;
            }

            // A request property named MS_HttpContext that holds an HttpContextBase yields its
            // application instance's Context; a missing property or any other value falls through
            // to HttpContext.Current.
            if (request.Properties.TryGetValue("MS_HttpContext", out var result))
            {
                if (result is HttpContextBase httpContextBase) // Web hosting
                {
                    return httpContextBase.ApplicationInstance.Context;
                }
            }

            return HttpContext.Current; // self-host fall back
        }
    }
}
