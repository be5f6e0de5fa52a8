/*
 * Switches the session's bill-to customer when a signed-in user asks for a different one, as one
 * step in the UpdateSession handler chain. It fetches the bill-to through the customer service and
 * stores it in the site context. It adopts the bill-to's currency when the current website offers
 * it. It also sets flags on the shared result that the UpdateCart handler reads.
 */
using System;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services;
using Jalnotec.Customers.Services.Parameters;

namespace Jalnotec.Account.Services.Handlers.UpdateSessionHandler
{
	[DependencyName("SetBillTo")]
	public sealed class SetBillTo : HandlerBase<UpdateSessionParameter, UpdateSessionResult>
	{
		private readonly Lazy<ICustomerService> _customerService;
		private readonly Lazy<ICurrencyUtilities> _currencyUtilities;
		private readonly ISiteContextService siteContextService;

		public SetBillTo(
			ISiteContextServiceFactory siteContextServiceFactory,
			Lazy<ICustomerService> customerService,
			Lazy<ICurrencyUtilities> currencyUtilities)
		{
			this._customerService = customerService;
			this._currencyUtilities = currencyUtilities;
			this.siteContextService = siteContextServiceFactory.GetSiteContextService();
		}

		/// <summary>
		/// SetShipTo reads SiteContext.Current.BillTo, which this handler may change, and this
		/// Order is below SetShipTo's 1300.
		/// </summary>
		public override int Order => 1200;

		public override UpdateSessionResult Execute(IUnitOfWork unitOfWork, UpdateSessionParameter parameter, UpdateSessionResult result)
		{
			// Anonymous sessions, a missing BillToId, or an id equal to the current bill-to leave
			// the session as it is. In these cases a customer change reported by the caller still
			// forces a cart update.
			if (SiteContext.Current.UserProfileDto == null || !parameter.BillToId.HasValue || (SiteContext.Current.BillTo != null && parameter.BillToId.Value == SiteContext.Current.BillTo.Id))
			{
				if (parameter.CustomerWasUpdated)
				{
					result.UpdateCart = true;
				}

				return this.NextHandler.Execute(unitOfWork, parameter, result);
			}

			var billToResult = this._customerService.Value.GetBillTo(new GetBillToParameter
			{
				BillToId = parameter.BillToId.Value
			});

			// Any non-success lookup ends the chain with that result's sub-code and message, and
			// the session bill-to stays unchanged.
			if (billToResult.ResultCode != ResultCode.Success)
			{
				return this.CreateErrorServiceResult<UpdateSessionResult>(result, billToResult.SubCode, billToResult.Message);
			}

			siteContextService.SetBillTo(billToResult.BillTo.Id);
			result.ContextCustomerWasUpdated = true;
			// A bill-to currency the website does not offer is ignored, and the session keeps
			// whatever currency it had.
			if (billToResult.BillTo.Currency != null && this._currencyUtilities.Value.IsCurrencyAssignedToWebsite(billToResult.BillTo.Currency, SiteContext.Current.WebsiteDto))
			{
				siteContextService.SetCurrency(billToResult.BillTo.Currency.Id);
			}

			result.UpdateCart = true;
			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
