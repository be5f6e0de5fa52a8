namespace Jalnotec.Core.WebApi
{
    using System;
    using System.Net.Http;

    using Jalnotec.Core.Context;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Core.WebApi.Interfaces;

    /// <summary>
    /// The links that the API's answers carry: a named route's absolute address for the request, a user
    /// file's address behind the CDN prefix when the performance settings turn it on, and a site-relative
    /// address with the current microsite in front.
    /// </summary>
    public class UrlHelper : IUrlHelper
    {
        public string Link(string routeName, object routeValues, HttpRequestMessage request)
        {
            // A call with no request (the catalog's page asks its API controller directly) links nowhere.
            return request == null ? null : new global::System.Web.Http.Routing.UrlHelper(request).Link(routeName, routeValues);
        }

        public string CreateCdnLinkIfCdnIsEnabled(string baseLink)
        {
            var performanceSettings = SettingsGroupProvider.Current.Get<PerformanceSettings>();
            if (baseLink.IsBlank() || !performanceSettings.EnableCdnForUserFiles || Uri.IsWellFormedUriString(baseLink, UriKind.Absolute))
            {
                return baseLink;
            }

            return performanceSettings.CdnPrefix.TrimEnd('/') + "/" + baseLink.TrimStart('~', '/');
        }

        public string PrepareUrl(string url, bool includeMicrosite = true)
        {
            if (url.IsBlank() || Uri.IsWellFormedUriString(url, UriKind.Absolute))
            {
                return url;
            }

            var path = "/" + url.TrimStart('~', '/');
            var microsite = SiteContext.Current.Microsite;
            return includeMicrosite && !microsite.IsBlank() ? "/" + microsite + path : path;
        }
    }
}
