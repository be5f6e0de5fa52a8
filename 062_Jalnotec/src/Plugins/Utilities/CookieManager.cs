/*
 * Reads, writes and removes cookies through the current HttpContextBase, URL-encoding values on
 * write and decoding them on read. When there is no usable request and response, the values live
 * in an instance dictionary instead. Reads prefer a cookie already set on the response during this
 * request, then the request cookie, so a value written earlier in the same request is seen at
 * once. Add writes no response cookie when the browser already sent the same value and expiry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Plugins.Utilities;

namespace Jalnotec.Plugins.Utilities
{
    public class CookieManager : ICookieManager
    {
        /// <summary>
        /// Used only while CanUseCookies is false, and it lasts as long as this manager instance.
        /// </summary>
        private readonly IDictionary<string, string> fallBackCache = new Dictionary<string, string>();
        private bool CanUseCookies
        {
            get
            {
                var context = HttpContextProvider.Current?.HttpContext;
                return context != null && context.Request != null && context.Response != null;
            }
        }

        public string Get(string name)
        {
            var context = HttpContextProvider.Current.HttpContext;
            // A response cookie set earlier in this request wins; the name match here is exact,
            // while Add matches names ignoring case.
            if (context != null && context.Response.Cookies.AllKeys.Any(o => o == name))
            {
                return HttpUtility.UrlDecode(context.Response.Cookies[name].Value);
            }

            // When cookies are usable, a missing request cookie gives null; otherwise the fallback
            // value, which Add already encoded, is decoded.
            return HttpUtility.UrlDecode(CanUseCookies ? context.Request.Cookies[name]?.Value : fallBackCache.TryGetValue(name, out var cache) ? cache : null);
        }

        public void Add(string name, string value, DateTimeOffset? expires = null)
        {
            // Values are encoded on both paths, so Get decodes fallback and cookie values alike.
            value = HttpUtility.UrlEncode(value);
            if (!CanUseCookies)
            {
                fallBackCache[name] = value;
                return;
            }

            var context = HttpContextProvider.Current.HttpContext;
            var requestCookie = context.Request.Cookies.AllKeys.Any(o => o.EqualsIgnoreCase(name)) ? context.Request.Cookies[name] : null;
            var responseCookie = context.Response.Cookies.AllKeys.Any(o => o.EqualsIgnoreCase(name)) ? context.Response.Cookies[name] : null;
            // Nothing is written when the request already carries the same value, compared
            // ignoring case, and either no expiry is given or it equals the request cookie's
            // Expires. Example: Add("c", "x") with a request cookie c=x returns here without
            // touching the response.
            if (requestCookie != null
                && requestCookie.Value.EqualsIgnoreCase(value)
                && (!expires.HasValue || expires.Value.UtcDateTime.Equals(requestCookie.Expires)))
            {
                // A pending response cookie with a different value is dropped, so the browser
                // keeps the copy it already has.
                if (responseCookie != null && !requestCookie.Value.EqualsIgnoreCase(responseCookie.Value))
                {
                    context.Response.Cookies.Remove(name);
                }

                return;
            }

            if (responseCookie == null)
            {
                responseCookie = new HttpCookie(name);
                context.Response.Cookies.Add(responseCookie);
            }

            responseCookie.Value = value;
            // Mono's System.Web has no SameSite: there the cookie keeps the browser's default.
            if (HasSameSite)
            {
                SetSafariSameSite(context, responseCookie);
            }

            // Without an expiry, Expires is DateTime.MinValue, which ASP.NET sends as a session
            // cookie with no Expires attribute.
            responseCookie.Expires = expires.HasValue ? expires.Value.UtcDateTime : System.DateTime.MinValue;
            // Updating the request copy lets later comparisons in Add during this request see the
            // new value.
            if (requestCookie != null)
            {
                requestCookie.Value = value;
            }
        }

        /// <summary>Whether this host's HttpCookie has SameSite (a method that names it fails on Mono's).</summary>
        internal static readonly bool HasSameSite = typeof(HttpCookie).GetProperty("SameSite") != null;

        /// <summary>
        /// Only a Lax cookie on a request from a Safari browser changes to None; other browsers and
        /// other modes are left as they are.
        /// </summary>
        private static void SetSafariSameSite(HttpContextBase context, HttpCookie responseCookie)
        {
            if (context.Request.Browser.Type.ContainsIgnoreCase("safari") && responseCookie.SameSite == SameSiteMode.Lax)
            {
                responseCookie.SameSite = SameSiteMode.None;
            }
        }

        public void Remove(string name)
        {
            if (!CanUseCookies)
            {
                if (fallBackCache.ContainsKey(name))
                {
                    fallBackCache.Remove(name);
                }

                return;
            }

            var context = HttpContextProvider.Current.HttpContext;
            HttpCookie httpCookie;
            if (context.Response.Cookies[name] != null)
            {
                context.Response.Cookies.Remove(name);
            }

            if (context.Request.Cookies[name] == null)
            {
                return;
            }

            // A copy that expired a day ago makes the browser delete its cookie; removing it from
            // the request below hides it from later reads in this request.
            httpCookie = new HttpCookie(name)
            {
                Expires = DateTimeProvider.Current.Now.DateTime.AddDays(-1.0)
            };
            context.Response.Cookies.Add(httpCookie);
            if (context.Request.Cookies[name] != null)
            {
                context.Request.Cookies.Remove(name);
            }
        }
    }
}
