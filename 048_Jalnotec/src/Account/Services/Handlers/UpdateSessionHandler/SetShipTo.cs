/*
 * Switches the session's ship-to for a signed-in user and looks it up under the session's current
 * bill-to. On success it stores the ship-to and adopts its currency if the website offers it. It
 * then sets ContextCustomerWasUpdated and UpdateCart for the UpdateCart handler.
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
	[DependencyName("SetShipTo")]
	public sealed class SetShipTo : HandlerBase<UpdateSessionParameter, UpdateSessionResult>
	{
		private readonly Lazy<ICustomerService> _customerService;
		private readonly Lazy<ICurrencyUtilities> _currencyUtilities;
		private readonly ISiteContextService siteContextService;

		public SetShipTo(ISiteContextServiceFactory siteContextServiceFactory, Lazy<ICustomerService> customerService, Lazy<ICurrencyUtilities> currencyUtilities)
		{
			this._customerService = customerService;
			this._currencyUtilities = currencyUtilities;
			this.siteContextService = siteContextServiceFactory.GetSiteContextService();
		}

		/// <summary>
		/// The Order is above SetBillTo's 1200, and the lookup below reads
		/// SiteContext.Current.BillTo, which SetBillTo may have just changed.
		/// </summary>
		public override int Order => 1300;

		public override UpdateSessionResult Execute(IUnitOfWork unitOfWork, UpdateSessionParameter parameter, UpdateSessionResult result)
		{
			// Unlike SetBillTo, this handler never raises UpdateCart when the ship-to is
			// unchanged, even if the caller reports a customer update.
			if (SiteContext.Current.UserProfileDto == null || !parameter.ShipToId.HasValue || (SiteContext.Current.ShipTo != null && parameter.ShipToId.Value == SiteContext.Current.ShipTo.Id))
			{
				return this.NextHandler.Execute(unitOfWork, parameter, result);
			}

			// The bill-to id comes from the session, not from the parameter. Any non-success
			// result code ends the chain with that result's sub-code and message.
			var shipToResult = this._customerService.Value.GetShipTo(new GetShipToParameter
			{
				BillToId = SiteContext.Current.BillTo.Id,
				ShipToId = parameter.ShipToId.Value
			});

			if (shipToResult.ResultCode != ResultCode.Success)
			{
				return this.CreateErrorServiceResult<UpdateSessionResult>(result, shipToResult.SubCode, shipToResult.Message);
			}

			siteContextService.SetShipTo(shipToResult.ShipTo.Id);
			result.ContextCustomerWasUpdated = true;
			// The currency rule is the same as in SetBillTo: a ship-to currency the website does
			// not offer is skipped.
			if (shipToResult.ShipTo.Currency != null && this._currencyUtilities.Value.IsCurrencyAssignedToWebsite(shipToResult.ShipTo.Currency, SiteContext.Current.WebsiteDto))
			{
				siteContextService.SetCurrency(shipToResult.ShipTo.Currency.Id);
			}

			result.UpdateCart = true;
			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
