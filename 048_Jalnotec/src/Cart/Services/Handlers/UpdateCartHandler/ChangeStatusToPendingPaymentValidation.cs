/*
 * Moves a cart into the PendingPaymentValidation status when an update asks for that status. It is
 * one step in the handler chain that passes UpdateCartParameter and UpdateCartResult along. Every
 * path ends by calling NextHandler, so this step never stops the chain. It only changes the cart
 * held in result.GetCartResult and clears the cart order on the provider.
 */
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Cart;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using System;

namespace Jalnotec.Cart.Services.Handlers.UpdateCartHandler
{
	[DependencyName("ChangeStatusToPendingPaymentValidation")]
	public sealed class ChangeStatusToPendingPaymentValidation : HandlerBase<UpdateCartParameter, UpdateCartResult>
	{
		private readonly Lazy<ICartOrderProviderFactory> _cartOrderProviderFactory;
		/// <summary>
		/// Supplies the prefix and format used when a new order number has to be generated.
		/// </summary>
		private readonly OrderManagementGeneralSettings _orderGeneralSettings;

		public ChangeStatusToPendingPaymentValidation(Lazy<ICartOrderProviderFactory> cartOrderProviderFactory, OrderManagementGeneralSettings orderGeneralSettings)
		{
			this._cartOrderProviderFactory = cartOrderProviderFactory;
			this._orderGeneralSettings = orderGeneralSettings;
		}

		public override int Order => 2050;

		public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
		{
			if (!parameter.Status.EqualsIgnoreCase("PendingPaymentValidation"))
			{
				return this.NextHandler.Execute(unitOfWork, parameter, result);
			}

			var cart = result.GetCartResult.Cart;

			// Only carts that are currently Cart, AwaitingApproval or QuoteProposed are converted;
			// a cart with any other status passes through unchanged.
			if (!cart.Status.EqualsIgnoreCase("Cart") && !cart.Status.EqualsIgnoreCase("AwaitingApproval") && !cart.Status.EqualsIgnoreCase("QuoteProposed"))
			{
				return NextHandler.Execute(unitOfWork, parameter, result);
			}

			// When the order number is still GUID-shaped, a non-quote cart gets the next number
			// from the customer order repository, built from the configured prefix and format. A
			// cart of type Quote keeps its GUID.
			if (cart.OrderNumber.IsGuid())
			{
				// Generate new order number if needed
				cart.OrderNumber = cart.Type != "Quote" ? unitOfWork.GetTypedRepository<ICustomerOrderRepository>()
					.GetNextOrderNumber(this._orderGeneralSettings.OrderNumberPrefix, this._orderGeneralSettings.OrderNumberFormat) : cart.OrderNumber;
			}

			cart.Status = "PendingPaymentValidation";
			// The lazy factory is resolved only on this path, and the provider's cart order is set
			// to null once the status has changed.
			this._cartOrderProviderFactory.Value.GetCartOrderProvider().SetCartOrder(null);
			return NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
