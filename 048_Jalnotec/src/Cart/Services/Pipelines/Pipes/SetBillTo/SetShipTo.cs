/*
 * Reuses the new bill-to as the ship-to through the SetShipTo pipeline. This happens only when the
 * cart has no ship-to yet or its ship-to's CustomerNumber is "ABANDONED CART"; any other existing
 * ship-to is kept.
 */
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Cart.Services.Pipelines.Pipes.SetBillTo
{
	public sealed class SetShipTo : IPipe<SetBillToParameter, SetBillToResult>
	{
		private readonly ICartPipeline _cartPipeline;

		public SetShipTo(ICartPipeline cartPipeline)
		{
			_cartPipeline = cartPipeline;
		}

		public int Order => 200;

		public SetBillToResult Execute(IUnitOfWork unitOfWork, SetBillToParameter parameter, SetBillToResult result)
		{
			var cart = parameter.Cart;
			var billTo = parameter.BillTo;

			if (billTo == null)
			{
				return result;
			}

			if (cart.ShipTo != null && cart.ShipTo.CustomerNumber != "ABANDONED CART")
			{
				return result;
			}

			var setShipToParameter = new SetShipToParameter
			{
				Cart = cart,
				ShipTo = billTo
			};

			var setShipToResult = _cartPipeline.SetShipTo(setShipToParameter);

			// The nested result is passed to VerifyResults, and this pipeline's own result is
			// returned unchanged.
			PipelineHelper.VerifyResults(setShipToResult);

			return result;
		}
	}
}
