/*
 * Brings the signed-in user's cart in line with the session after earlier handlers raised
 * result.UpdateCart. It sends the current bill-to, ship-to and currency to the cart service. It
 * then copies the restricted-product flags back to the result and resets the persona.
 */
using System;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Cart.Services;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Account.Services.Handlers.UpdateSessionHandler
{
	[DependencyName("UpdateCart")]
	public sealed class UpdateCart : HandlerBase<UpdateSessionParameter, UpdateSessionResult>
	{
		private readonly Lazy<ICartService> _cartService;
		private readonly Lazy<ICookieManager> _cookieManager;
		private readonly ISiteContextService siteContextService;

		public UpdateCart(ISiteContextServiceFactory siteContextServiceFactory, Lazy<ICartService> cartService, Lazy<ICookieManager> cookieManager)
		{
			this._cartService = cartService;
			this._cookieManager = cookieManager;
			this.siteContextService = siteContextServiceFactory.GetSiteContextService();
		}

		/// <summary>
		/// The flags read below are set by handlers whose Order values (1000 to 1350) are lower
		/// than this one.
		/// </summary>
		public override int Order => 1400;

		public override UpdateSessionResult Execute(IUnitOfWork unitOfWork, UpdateSessionParameter parameter, UpdateSessionResult result)
		{
			if (SiteContext.Current.UserProfileDto == null || !result.UpdateCart)
			{
				return this.NextHandler.Execute(unitOfWork, parameter, result);
			}

			// The order-for-approval cookie is removed unless the change was only a currency or a
			// fulfillment change. A new bill-to sets ContextCustomerWasUpdated, so the cookie is
			// removed. A lone fulfillment change keeps it, and any currency change keeps it.
			if (!result.CurrencyWasUpdated && (!result.FulfillmentMethodWasUpdated || result.ContextCustomerWasUpdated))
			{
				this._cookieManager.Value.Remove(SiteContext.Current.WebsiteDto.Id + "_CustomerOrderForApproval");
			}

			// ShipTo may be absent, in which case its id is sent as null.
			var updateCartResult = this._cartService.Value.UpdateCart(new UpdateCartParameter
			{
				BillToId = SiteContext.Current.BillTo.Id,
				ShipToId = SiteContext.Current.ShipTo?.Id,
				CurrencyId = SiteContext.Current.CurrencyDto.Id
			});

			if (updateCartResult.ResultCode != ResultCode.Success)
			{
				return this.CreateErrorServiceResult<UpdateSessionResult>(result, updateCartResult.SubCode, updateCartResult.Message);
			}

			result.IsRestrictedProductRemovedFromCart = updateCartResult.IsRestrictedProductRemovedFromCart;
			result.IsRestrictedProductExistInCart = updateCartResult.IsRestrictedProductExistInCart;
			// The persona is reset only after a successful cart update, because an error above
			// returns first.
			siteContextService.SetPersona(null, true);

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
