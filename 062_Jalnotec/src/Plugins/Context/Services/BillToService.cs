/*
 * Works out which bill-to customer applies to the signed-in user and records a chosen one in a
 * cookie. GetBillTo returns null when there is no user profile and prefers the customer of an
 * active punch-out session. Failing that, it tries the query-string bill-to id, then the cookie
 * id, then the user's default, and the ids are matched against the bill-tos available to the user
 * on the website. SetBillTo validates a requested or default bill-to and writes its id to the
 * "CurrentBillToId" cookie. It then drops the cached site context for the request and resets the
 * ship-to.
 */
namespace Jalnotec.Plugins.Context.Services
{
	using System;
	using System.Linq;
	using Jalnotec.Core.Context;
	using Jalnotec.Core.Context.Services;
	using Jalnotec.Core.Context.Services.Parameters;
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Core.Interfaces.Plugins.Caching;
	using Jalnotec.Core.Plugins.Utilities;
	using Jalnotec.Data.Entities;
	using Jalnotec.Data.Repositories.Interfaces;
	using Jalnotec.PunchOut.Services.Pipelines;
	using Jalnotec.PunchOut.Services.Pipelines.Parameters;
	using Jalnotec.PunchOut.Services.Pipelines.Results;

	public class BillToService : IBillToService, IDependency
	{
		/// <summary>
		/// Most dependencies are held as Lazy, so the cookie manager, cache manager and ship-to
		/// service are created only when a path first uses them.
		/// </summary>
		public BillToService(Lazy<ICookieManager> cookieManager, Lazy<IPerRequestCacheManager> perRequestCacheManager, Lazy<IShipToService> shipToService, IPunchOutPipeline punchOutPipeline)
		{
			this.CookieManager = cookieManager;
			this.PerRequestCacheManager = perRequestCacheManager;
			this.ShipToService = shipToService;
			this.PunchOutPipeline = punchOutPipeline;
		}

		public const string BillToNotFound = "The bill to requested cannot be found.";

		public Customer GetBillTo(GetBillToParameter parameter)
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

			if (parameter.UserProfile == null)
			{
				// An anonymous caller has no bill-to. Because this check comes before the
				// punch-out lookup, the pipeline is not called in that case.
				return null;
			}

			ICustomerRepository customerRepository = parameter.UnitOfWork.GetTypedRepository<ICustomerRepository>();

			GetPunchOutSessionResult punchOutSessionResult = this.PunchOutPipeline.GetPunchOutSession(new GetPunchOutSessionParameter { GetCustomer = true });
			if (punchOutSessionResult.PunchOutSession != null)
			{
				// An active punch-out session overrides any query or cookie id. The customer on
				// the session's order is returned without an availability or IsActive check.
				return punchOutSessionResult.PunchOutSession.CustomerOrder.Customer;
			}

			// A cookie id with a verified signature is taken when it is among the user's available
			// bill-tos and no query id overrides it; an inactive customer falls through.
			if (parameter.SignatureVerified && parameter.CookieBillToId.HasValue && !parameter.QueryBillToId.HasValue)
			{
				Customer billTo = customerRepository.GetAvailableBillTos(parameter.Website, parameter.UserProfile.Id).FirstOrDefault(o => o.Id == parameter.CookieBillToId.Value);
				if (billTo != null && billTo.IsActive)
				{
					return billTo;
				}
			}

			Customer customer = null;

			var billTos = customerRepository.GetAvailableBillTos(parameter.Website, parameter.UserProfile.Id);

			if (parameter.QueryBillToId.HasValue)
			{
				customer = billTos.FirstOrDefault(o => o.Id == parameter.QueryBillToId.Value);

				if (customer != null)
				{
					// A query id that matches an available bill-to is remembered in the cookie. A
					// query id that matches nothing is ignored, and resolution falls through to
					// the cookie id.
					this.CookieManager.Value.Add("CurrentBillToId", customer.Id.ToString());
				}
			}

			if (customer == null)
			{
				if (parameter.CookieBillToId.HasValue)
				{
					// This point is reached when no query id was given or it matched nothing; the
					// cookie id is then looked up in the same available list.
					customer = billTos.FirstOrDefault(o => o.Id == parameter.CookieBillToId.Value);
				}
			}

			if (customer == null)
			{
				// The repository's default is the last resort; if it is null, null is returned.
				customer = customerRepository.GetDefaultBillTo(parameter.Website, parameter.UserProfile.Id);
			}

			return customer;
		}

		public void SetBillTo(SetBillToParameter parameter)
		{
			if (parameter == null)
			{
				throw new ArgumentNullException(nameof(parameter));
			}

			if (parameter.UnitOfWork == null)
			{
				throw new ArgumentNullException(nameof(parameter.UnitOfWork));
			}

			if (SiteContext.Current.UserProfileDto == null)
			{
				// Without a signed-in user there is nothing to set, so any stored bill-to cookie
				// is removed and the method returns without error.
				CookieManager.Value.Remove("CurrentBillToId");
				return;
			}

			ICustomerRepository customerRepository = parameter.UnitOfWork.GetTypedRepository<ICustomerRepository>();

			var website = SiteContext.Current.WebsiteDto;
			var myGuid = SiteContext.Current.UserProfileDto.Id;

			// An explicit id must be among the user's available bill-tos. With no id, the user's
			// default bill-to is used.
			var customer = parameter.BillToId.HasValue ? customerRepository.GetAvailableBillTos(website, myGuid).FirstOrDefault(o => o.Id.Equals(parameter.BillToId.Value)) : customerRepository.GetDefaultBillTo(website, myGuid);

			if (customer == null)
			{
				throw new InvalidOperationException(BillToNotFound);
			}

			this.CookieManager.Value.Add("CurrentBillToId", customer.Id.ToString());
			// NonHttpSiteContextService caches under this same key, so removing it stops the
			// context built before this change from being returned later in the request.
			this.PerRequestCacheManager.Value.Remove("SiteContext_Current");

			// The ship-to is reset after every bill-to change, using a parameter that carries only
			// the unit of work.
			this.ShipToService.Value.SetShipTo(new SetShipToParameter(parameter.UnitOfWork));
		}

		protected readonly Lazy<ICookieManager> CookieManager;
		protected readonly Lazy<IPerRequestCacheManager> PerRequestCacheManager;
		protected readonly Lazy<IShipToService> ShipToService;
		protected readonly IPunchOutPipeline PunchOutPipeline;
	}
}
