/*
 * Marks the cart for promotion, shipping and tax recalculation when a ship-to is given and the
 * result reports IsShipToChanged. Handling is left to the CalculateHandling pipe.
 */
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Pipelines.Results;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Cart.Services.Pipelines.Pipes.SetShipTo
{
	public sealed class SetRecalculateCartFlags : IPipe<SetShipToParameter, SetShipToResult>
	{
		public int Order => 400;

		public SetShipToResult Execute(IUnitOfWork unitOfWork, SetShipToParameter parameter, SetShipToResult result)
		{
			var cart = parameter.Cart;
			var shipTo = parameter.ShipTo;

			if (shipTo == null)
			{
				return result;
			}

			if (!result.IsShipToChanged)
			{
				return result;
			}

			cart.RecalculatePromotions = true;
			cart.ShippingCalculationNeededAsOf = DateTimeProvider.Current.Now;
			cart.RecalculateTax = true;

			return result;
		}
	}
}
