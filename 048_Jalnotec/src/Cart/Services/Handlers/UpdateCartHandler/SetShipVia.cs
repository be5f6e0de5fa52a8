/*
 * Prices shipping and taxes for a newly chosen ship via when an update supplies one. It calls the
 * pricing pipeline with that ShipViaId, with only shipping and tax calculation turned on and line
 * and order-total calculation off. The returned cart is not assigned back to the result; only its
 * ResultCode is checked.
 */
using System;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines.Pricing;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Cart.Services.Handlers.UpdateCartHandler
{
	[DependencyName("SetShipVia")]
	public sealed class SetShipVia : HandlerBase<UpdateCartParameter, UpdateCartResult>
	{
		private readonly IPricingPipeline _pricingPipeline;

		public SetShipVia(IPricingPipeline pricingPipeline) => this._pricingPipeline = pricingPipeline;

		public override int Order => 1100;

		public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
		{
			// A missing ID or Guid.Empty means no ship via change was requested.
			if (!parameter.ShipViaId.HasValue || parameter.ShipViaId.Value == Guid.Empty)
				return NextHandler.Execute(unitOfWork, parameter, result);

			var cart = result.GetCartResult.Cart;
			// Skips pricing when the cart already uses this ship via, or when it has no lines. A
			// cart with no current ShipVia and at least one line is priced.
			if ((cart.ShipVia != null && cart.ShipVia.Id == parameter.ShipViaId.Value) || cart.OrderLines.Count == 0)
				return NextHandler.Execute(unitOfWork, parameter, result);

			GetCartPricingResult getCartPricingResult = this._pricingPipeline.GetCartPricing(new GetCartPricingParameter(cart)
			{
				ShipViaId = parameter.ShipViaId,
				CalculateShipping = true,
				CalculateTaxes = true,
				CalculateOrderLines = false,
				CalculateOrderTotal = false
			});
			// A pricing failure stops the chain with the pipeline's sub code and message.
			if (getCartPricingResult.ResultCode != ResultCode.Success)
				return CreateErrorServiceResult(result, getCartPricingResult.SubCode, getCartPricingResult.Message);

			return NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
