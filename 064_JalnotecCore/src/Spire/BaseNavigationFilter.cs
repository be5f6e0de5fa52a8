/*
 * Base for navigation filters that decide, for a request, whether a link is shown and which HTTP
 * status or redirect applies. Subclasses implement Apply for a NavigationFilterParameter and build
 * their answers with two helpers: a shared not-found result and a sign-in redirect.
 */
namespace Jalnotec.Core.Spire
{
    using System;
    using System.Net;
    using System.Web;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;

    public abstract class BaseNavigationFilter : INavigationFilter, IMultiInstanceDependency
    {
        /// <summary>
        /// One instance is shared by every filter and every call. Callers must not modify it,
        /// because any change would carry into all later not-found results.
        /// </summary>
        private static readonly NavigationFilterResult NotFoundResultValue = new NavigationFilterResult
        {
            DisplayLink = false,
            StatusCode = HttpStatusCode.NotFound,
        };

        public abstract NavigationFilterResult Apply(NavigationFilterParameter parameter);

        protected NavigationFilterResult NotFoundResult()
        {
            return NotFoundResultValue;
        }

        /// <summary>
        /// Falls back to /RedirectTo/SignInPage when the Lazy or its Value is null, and reading
        /// Value here is what runs the lazy lookup. Example: no Lazy and returnUrl "/cart?id=1"
        /// give "/RedirectTo/SignInPage?returnUrl=%2fcart%3fid%3d1" with status 302.
        /// </summary>
        protected static NavigationFilterResult RedirectToSignInResult(Lazy<string> getSignInPageUrl, string returnUrl = null, bool displayLink = false)
        {
            var redirectUrl = getSignInPageUrl?.Value ?? "/RedirectTo/SignInPage";
            return new NavigationFilterResult
            {
                DisplayLink = displayLink,
                RedirectTo = redirectUrl + (returnUrl.IsNotBlank() ? "?returnUrl=" + HttpUtility.UrlEncode(returnUrl) : string.Empty),
                StatusCode = HttpStatusCode.Found,
                AuthorizationFailed = true,
            };
        }
    }

    public class NavigationFilterParameter
    {
        public ISiteContext SiteContext { get; set; }

        public string Url { get; set; }

        public NavigationFilterType Type { get; set; }

        public IPublicPageModel Page { get; set; }

        public Lazy<string> SignInPageUrl { get; set; }

        public bool ExcludeFromSignInRequired { get; set; }
    }

    public class NavigationFilterResult
    {
        public bool DisplayLink { get; set; }

        public HttpStatusCode StatusCode { get; set; }

        public string RedirectTo { get; set; }

        public bool AuthorizationFailed { get; set; }
    }
}
