using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Cart.Services.Handlers.UpdateCartHandler
{
	/// <summary>
	/// Written from the chain's other steps: a cart held for payment validation that is submitted with
	/// nothing left for a card to pay (on account, or a total covered by gift cards) becomes Submitted
	/// here, after the payment steps; a card's transaction has already submitted it (2800).
	/// </summary>
	[DependencyName("ChangeStatusToSubmittedAfterPayment")]
	public sealed class ChangeStatusToSubmittedAfterPayment : HandlerBase<UpdateCartParameter, UpdateCartResult>
	{
		public override int Order => 2875;

		public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
		{
			var cart = result.GetCartResult.Cart;
			if (parameter.Status.EqualsIgnoreCase("Submitted") && cart.Status.EqualsIgnoreCase("PendingPaymentValidation"))
			{
				cart.Status = "Submitted";
			}

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
