/*
 * Declares URL helpers for route links, CDN links and URL preparation; includeMicrosite is true
 * whenever callers omit it.
 */
using System.Net.Http;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.WebApi.Interfaces
{
    public interface IUrlHelper : IDependency
    {
        string Link(string routeName, object routeValues, HttpRequestMessage request);

        string CreateCdnLinkIfCdnIsEnabled(string baseLink);

        string PrepareUrl(string url, bool includeMicrosite = true);
    }
}
