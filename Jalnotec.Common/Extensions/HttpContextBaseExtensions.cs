namespace Jalnotec.Common.Extensions
{
    using System;
    using System.Linq;
    using System.Web;

    public static class HttpContextBaseExtensions
    {
        public static string GetQueryStringValue(this HttpContextBase httpContext, string key)
        {
            return httpContext.Request.QueryString[key];
        }

        public static string GetAbsolutePath(this HttpContextBase httpContext)
        {
            return httpContext.Request.Url.AbsolutePath;
        }

        /// <summary>
        /// The page URL that names the website: the one the client asked for, proxies aside.
        /// </summary>
        public static Uri GetDomainPageUrl(this HttpContextBase httpContext)
        {
            return httpContext.Request.ActualUrl();
        }

        public static Uri GetUrlReferrer(this HttpContextBase httpContext)
        {
            return httpContext.Request.UrlReferrer;
        }

        public static string GetUserAgent(this HttpContextBase httpContext)
        {
            return httpContext.Request.UserAgent;
        }

        /// <summary>
        /// The browser's first preferred language code without its quality, e.g. "en-US" from
        /// "en-US;q=0.8", or null when the browser sends none.
        /// </summary>
        public static string GetLanguage(this HttpContextBase httpContext)
        {
            return httpContext.Request.UserLanguages?.FirstOrDefault()?.Split(';')[0].Trim();
        }
    }
}
