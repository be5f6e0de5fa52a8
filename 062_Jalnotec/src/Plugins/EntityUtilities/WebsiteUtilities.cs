/*
 * Builds URLs for a website, with the first of its micro-site identifiers as the leading path
 * segment after either its default domain or the current request's host.
 */
using System;
using System.Web;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Entities.Extensions;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Plugins.EntityUtilities
{
	using System.Linq;

	public class WebsiteUtilities : EntityUtilities<Website>, IWebsiteUtilities
	{
		private readonly HttpContextBase httpContext;

        public WebsiteUtilities(IUnitOfWorkFactory unitOfWorkFactory, HttpContextBase httpContextBase): base(unitOfWorkFactory)
        {
			httpContext = httpContextBase;
		}

		public string GetDefaultMicroSiteIdentifier(IWebsite website)
		{
			// Only the first comma-separated entry counts: "shop, outlet" yields "shop".
			return website.MicroSiteIdentifiers.Split(',').First().Trim();
		}

		public Uri GenerateUriWithDefaultDomain(IWebsite website, string path = "", string query = "")
        {
			string hostName = website.GetDefaultDomainName();
			string microSiteIdentifier = GetDefaultMicroSiteIdentifier(website);
			string pathWithMicroSite = string.Empty;
			if (!StringExtensions.IsBlank(microSiteIdentifier))
				pathWithMicroSite += microSiteIdentifier;
			if (!StringExtensions.IsBlank(path))
				pathWithMicroSite = pathWithMicroSite + "/" + path.TrimStart('/');
			return new UriBuilder()
			{
				Scheme = "https",
				Host = hostName,
				Path = pathWithMicroSite == "/" ? string.Empty : pathWithMicroSite,
				Query = query
			}.Uri;
		}

		public string WebsiteUri(IWebsite website)
		{
			// Takes the current request's scheme, host and port rather than the website's domain,
			// dropping its path and query.
			string url = HttpContextProvider.Current.HttpContext.Request.ActualUrl().GetLeftPart(UriPartial.Authority);
			string microSiteIdentifier = GetDefaultMicroSiteIdentifier(website);
			if (!StringExtensions.IsBlank(microSiteIdentifier))
				url = url + "/" + microSiteIdentifier;
			return url;
		}
	}
}
