/*
 * Switches the cart's currency when the update supplies a currency ID different from the cart's
 * current one. The currency is looked up through the unit of work's repository and applied through
 * ICustomerOrderUtilities.SetCurrency. A successful switch sets result.RecalculateCart, the flag
 * the RecalculateCart handler checks before repricing.
 */
using System;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Cart.Services.Handlers.UpdateCartHandler
{
	[DependencyName("SetCurrency")]
	public sealed class SetCurrency : HandlerBase<UpdateCartParameter, UpdateCartResult>
	{
		private readonly Lazy<ICustomerOrderUtilities> _customerOrderUtilities;

		public SetCurrency(Lazy<ICustomerOrderUtilities> customerOrderUtilities) => this._customerOrderUtilities = customerOrderUtilities;

		public override int Order => 1200;

		public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
		{
			CustomerOrder cart = result.GetCartResult.Cart;
			// No ID, or the same ID as the cart's currency, passes through without setting the
			// recalculate flag.
			if (!parameter.CurrencyId.HasValue || parameter.CurrencyId.Value == cart.Currency.Id)
				return NextHandler.Execute(unitOfWork, parameter, result);

			Currency currency = unitOfWork.GetRepository<Currency>().Get(parameter.CurrencyId.Value);
			// An ID with no matching currency stops the chain with a NotFound error.
			if (currency == null)
				return CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "Currency"));

			this._customerOrderUtilities.Value.SetCurrency(cart, currency);
			// The cart is only flagged here; the repricing itself is done by the handler that
			// reads this flag.
			result.RecalculateCart = true;
			return NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
