/*
 * A navigation filter that redirects signed-in, non-guest users who are allowed on the current
 * website away from a page with a 302. The target is the returnUrl query value when it is a rooted
 * local path. Otherwise it is the first published page URL of the type named in
 * Properties.RedirectToPageType. Guests, anonymous callers and users not allowed on the website
 * get null. Properties must be set before Apply reaches the fallback lookup.
 */
using System;
using System.Linq;
using System.Net;
using System.Web;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Spire;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Spire.Services;

namespace Jalnotec.Spire.NavigationFilters
{
	public sealed class DisallowForAuthenticatedUsersNavigationFilter : BaseNavigationFilter
	{
		private readonly IAuthenticationService authenticationService;
		private readonly IUnitOfWorkFactory unitOfWorkFactory;
		private readonly IRetrievePageService retrievePageService;
		private readonly IUserProfileUtilities userProfileUtilities;

		public DisallowForAuthenticatedUsersNavigationFilter(
			IAuthenticationService authenticationService,
			IUnitOfWorkFactory unitOfWorkFactory,
			IRetrievePageService retrievePageService,
			IUserProfileUtilities userProfileUtilities)
		{
			this.authenticationService = authenticationService;
			this.unitOfWorkFactory = unitOfWorkFactory;
			this.retrievePageService = retrievePageService;
			this.userProfileUtilities = userProfileUtilities;
		}

		public DisallowForAuthenticatedUsersProperties Properties { get; set; }

		public override NavigationFilterResult Apply(NavigationFilterParameter parameter)
		{
			// Anonymous callers, a missing profile and guest profiles all leave this filter with
			// no result.
			if (!this.authenticationService.IsAuthenticated() || parameter.SiteContext.UserProfileDto == null || parameter.SiteContext.UserProfileDto.IsGuest)
			{
				return null;
			}

			// A user barred from this website is not redirected by this filter either.
			if (!this.userProfileUtilities.IsAllowedForWebsite(parameter.SiteContext.UserProfileDto, parameter.SiteContext.WebsiteDto))
			{
				return null;
			}

			// If the URL has no query string, or no returnUrl key, url is null and the fallback
			// lookup below runs.
			string url = parameter.Url.TryGetQueryString(out string queryString) ? HttpUtility.ParseQueryString(queryString).Get("returnUrl") : null;
			if (url.IsNotBlank())
			{
				if (!url.StartsWith("/") || url.StartsWith("//") || url.StartsWith("/\\"))
				{
					url = "/";
				}
			}

			// This branch runs only when returnUrl was absent or blank. A rewritten "/" is not
			// blank, so it skips the lookup. If no published page of the type exists, url stays
			// null.
			if (url.IsBlank())
			{
				url = this.retrievePageService.GetPublishedPageUrlsByType(this.unitOfWorkFactory.GetUnitOfWork(), parameter.SiteContext, this.Properties.RedirectToPageType)
					.Select(o => o.Url).FirstOrDefault();
			}

			// Found is HTTP 302. DisplayLink is set true explicitly alongside the redirect.
			return new NavigationFilterResult
				   {
					   StatusCode = HttpStatusCode.Found,
					   RedirectTo = url,
					   DisplayLink = true
				   };
		}
	}

	public class DisallowForAuthenticatedUsersProperties
	{
		public string RedirectToPageType { get; set; }
	}
}
