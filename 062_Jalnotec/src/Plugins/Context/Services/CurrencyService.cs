/*
 * Resolves the currency for a request from an ordered list of sources and keeps the result in the
 * "CurrentCurrencyId" cookie for 30 days. GetCurrency takes the first source that resolves: the
 * query-string currency code, the cookie id, the user profile's currency, the ship-to's, the
 * bill-to's and finally the website default. All but the last go through RunGetCurrencyQuery,
 * which accepts only currencies linked to the website and, for non-reviewers, live on it.
 * SetCurrency accepts an explicit id or the website default and updates only the cookie. Each
 * source is a protected virtual method that a subclass can replace.
 */
namespace Jalnotec.Plugins.Context.Services
{
	using Data = Jalnotec.Data;
	using System;
	using System.Linq;
	using Jalnotec.Common.Helpers;
	using Jalnotec.Common.Providers;
	using Jalnotec.Core.Context;
	using Jalnotec.Core.Context.Services;
	using Jalnotec.Core.Context.Services.Parameters;
	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Core.Plugins.Utilities;
	using Jalnotec.Data.Entities.Dtos;
	using Jalnotec.Data.Entities.Dtos.Interfaces;
	using Jalnotec.Data.Repositories.Interfaces;

	public class CurrencyService : ICurrencyService, IDependency

	{
		public CurrencyService(Lazy<ICookieManager> cookieManager)
		{
			this.CookieManager = cookieManager;
		}

		public const string CurrencyNotFoundForWebsite = "The CurrencyId specified was not found for this Website.";

		public const int CookieExpirationDays = 30;

		public CurrencyDto GetCurrency(GetCurrencyParameter parameter)
		{
			if (parameter == null)
			{
				throw new ArgumentNullException(nameof(parameter));
			}

			if (parameter.UnitOfWork == null)
			{
				throw new ArgumentNullException(nameof(parameter.UnitOfWork));
			}

			if (parameter.Website == null)
			{
				throw new ArgumentNullException(nameof(parameter.Website));
			}

			// Each ?? moves to the next source only when the previous one returned null. For
			// example, a query code naming a currency that is not live for this website returns
			// null for a non-reviewer, so the cookie id is tried next instead of failing.
			var currencyDto = this.GetCurrencyFromQueryString(parameter) ?? this.GetCurrencyFromCookie(parameter) ?? this.GetCurrencyFromUserProfile(parameter) ?? this.GetCurrencyFromShipTo(parameter) ?? this.GetCurrencyFromBillTo(parameter) ?? this.GetCurrencyFromWebsiteDefault(parameter);

			if (currencyDto == null)
			{
				throw new InvalidOperationException(CurrencyNotFoundForWebsite);
			}

			// The cookie is rewritten on every successful call, so its 30-day expiry is renewed
			// from DateTimeProvider's current time each time.
			this.CookieManager.Value.Add("CurrentCurrencyId", currencyDto.Id.ToString(), DateTimeProvider.Current.Now.AddDays(CookieExpirationDays));

			return currencyDto;
		}

		public void SetCurrency(SetCurrencyParameter parameter)
		{
			if (parameter == null)
			{
				throw new ArgumentNullException(nameof(parameter));
			}

			if (parameter.UnitOfWork == null)
			{
				throw new ArgumentNullException(nameof(parameter.UnitOfWork));
			}

			var website = SiteContext.Current.WebsiteDto;

			// The website comes from SiteContext.Current, not from the parameter. With no id, the
			// website's cached default is used without the live check that RunGetCurrencyQuery
			// applies.
			var currencyDto = parameter.CurrencyId.HasValue ? this.RunGetCurrencyQuery(parameter.UnitOfWork, website, parameter.IsReviewer, parameter.CurrencyId) : parameter.UnitOfWork.GetTypedRepository<ICurrencyRepository>().GetCachedDefault(website.Id);

			if (currencyDto == null)
			{
				throw new InvalidOperationException(CurrencyNotFoundForWebsite);
			}

			CookieManager.Value.Add("CurrentCurrencyId", currencyDto.Id.ToString(), DateTimeProvider.Current.Now.AddDays(CookieExpirationDays));
		}

		protected readonly Lazy<ICookieManager> CookieManager;

		protected virtual CurrencyDto GetCurrencyFromQueryString(GetCurrencyParameter parameter)
		{
			return this.RunGetCurrencyQuery(parameter.UnitOfWork, parameter.Website, parameter.IsReviewer, currencyCode: parameter.QueryStringCurrencyCode);
		}

		protected virtual CurrencyDto GetCurrencyFromCookie(GetCurrencyParameter parameter)
		{
			return this.RunGetCurrencyQuery(parameter.UnitOfWork, parameter.Website, parameter.IsReviewer, parameter.CookieCurrencyId);
		}

		protected virtual CurrencyDto GetCurrencyFromUserProfile(GetCurrencyParameter parameter)
		{
			// The as cast yields null when UserProfile is not a Data.Entities.UserProfile, and the
			// resulting null currency id makes this source return null.
			var userProfile = parameter.UserProfile as Data.Entities.UserProfile;

			return this.RunGetCurrencyQuery(parameter.UnitOfWork, parameter.Website, parameter.IsReviewer, userProfile?.CurrencyId);
		}

		protected virtual CurrencyDto GetCurrencyFromShipTo(GetCurrencyParameter parameter)
		{
			return this.RunGetCurrencyQuery(parameter.UnitOfWork, parameter.Website, parameter.IsReviewer, parameter.ShipTo?.CurrencyId);
		}

		protected virtual CurrencyDto GetCurrencyFromBillTo(GetCurrencyParameter parameter)
		{
			return this.RunGetCurrencyQuery(parameter.UnitOfWork, parameter.Website, parameter.IsReviewer, parameter.BillTo?.CurrencyId);
		}

		protected virtual CurrencyDto GetCurrencyFromWebsiteDefault(GetCurrencyParameter parameter)
		{
			// Unlike the other sources, the default is not filtered by IsLive or by reviewer
			// status.
			return parameter.UnitOfWork.GetTypedRepository<ICurrencyRepository>().GetCachedDefault(parameter.Website.Id);
		}

		protected virtual CurrencyDto RunGetCurrencyQuery(IUnitOfWork unitOfWork, IWebsite website, bool isReviewer, Guid? currencyId = null, string currencyCode = "")
		{
			// With neither an id nor a code there is nothing to match, so this source returns
			// null.
			if (!currencyId.HasValue && currencyCode.IsBlank())
			{
				return null;
			}

			// Only currencies linked to the given website are considered by either match below.
			var currencies = unitOfWork.GetTypedRepository<ICurrencyRepository>().GetCachedCurrencies().Where(o => o.WebsiteCurrencies.Any(p => p.WebsiteId == website.Id)).ToList();

			if (currencyId != null)
			{
				// An id takes precedence over a code when both are passed. Reviewers also see
				// currencies that are linked but not live; others need a live link, so a linked
				// currency with IsLive false returns null for them.
				return currencies.Where(o => o.Id.Equals(currencyId.Value)).FirstOrDefault(o => isReviewer || o.WebsiteCurrencies.Any(p => p.WebsiteId == website.Id && p.IsLive));
			}

			// The currency code is compared without regard to case.
			return currencies.Where(o => o.CurrencyCode.EqualsIgnoreCase(currencyCode)).FirstOrDefault(o => isReviewer || o.WebsiteCurrencies.Any(p => p.WebsiteId == website.Id && p.IsLive));
		}
	}
}
