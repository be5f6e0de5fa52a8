/*
 * Converts the current cart into a saved order when the update asks for status Saved. It refuses
 * with an error when GetCartResult.CanSaveOrder is false, or when no line is outside
 * ConfigurationInProgress. Otherwise it clears promotions and removes each in-progress line
 * through the cart pipeline. Finally it resets tax, shipping and pricing time and sets the status
 * to Saved before passing on.
 */
using System;
using System.Linq;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Pipelines;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PromotionEngine;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Cart.Services.Handlers.UpdateCartHandler
{
	[DependencyName("SaveCart")]
	public sealed class SaveCart : HandlerBase<UpdateCartParameter, UpdateCartResult>
	{
		private readonly IPromotionEngine _promotionEngine;
		private readonly ICartPipeline _cartPipeline;

		public SaveCart(IPromotionEngine promotionEngine, ICartPipeline cartPipeline)
		{
			this._promotionEngine = promotionEngine;
			this._cartPipeline = cartPipeline;
		}

		public override int Order => 1400;

		public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
		{
			if (!parameter.Status.EqualsIgnoreCase("Saved"))
				return NextHandler.Execute(unitOfWork, parameter, result);
			// The save permission comes from the loaded cart result; when it is false, the chain
			// stops with SaveCartNotAllowed.
			if (!result.GetCartResult.CanSaveOrder)
				return CreateErrorServiceResult(result, SubCode.SaveCartNotAllowed, MessageProvider.Current.Cart_SaveNotAllowed);

			var cart = result.GetCartResult.Cart;

			// Fails when every line is ConfigurationInProgress or the cart has no lines at all.
			// For example, a cart whose two lines are both in progress gets SaveCartNoOrderLines.
			if (!cart.OrderLines.Any(l => l.Status != "ConfigurationInProgress"))
				return CreateErrorServiceResult(result, SubCode.SaveCartNoOrderLines, MessageProvider.Current.Cart_NoOrderLines + " " + string.Format(MessageProvider.Current.Action_Reload_Page, "Cart"));

			this._promotionEngine.ClearPromotions(cart);

			// Walks from the last index down to 0. If a removal shrinks OrderLines, the indexes
			// still to visit keep pointing at the same lines.
			for (int index = cart.OrderLines.Count - 1; index >= 0; --index)
			{
				OrderLine orderLine = cart.OrderLines.ElementAt(index);
				// The double negative selects the lines whose status equals
				// ConfigurationInProgress.
				if (!(orderLine.Status != "ConfigurationInProgress"))
				{
					var removeCartLineResult = this._cartPipeline.RemoveCartLine(new Pipelines.Parameters.RemoveCartLineParameter()
					{
						Cart = cart,
						CartLine = orderLine
					});
					if (removeCartLineResult.ResultCode != ResultCode.Success)
						return CreateErrorServiceResult(result, removeCartLineResult.SubCode, removeCartLineResult.Message);
				}
			}

			// The saved order carries zero tax and shipping amounts and a null LastPricingOn.
			cart.TaxAmount = 0M;
			cart.ShippingCharges = 0M;
			cart.ShippingVatAmount = 0M;
			cart.LastPricingOn = new System.DateTimeOffset?();
			cart.Status = "Saved";

			return NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
