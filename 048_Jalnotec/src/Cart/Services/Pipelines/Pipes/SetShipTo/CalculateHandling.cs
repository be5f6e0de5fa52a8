/*
 * Recomputes handling after a ship-to is set, but only for carts whose Status is "Cart" or
 * "AlternateCart", compared case-insensitively. Other statuses and a null ShipTo return the result
 * untouched.
 */
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;

namespace Jalnotec.Cart.Services.Pipelines.Pipes.SetShipTo
{
	public sealed class CalculateHandling : IPipe<SetShipToParameter, SetShipToResult>
	{
		private readonly ICartPipeline _cartPipeline;

		public CalculateHandling(ICartPipeline cartPipeline)
		{
			_cartPipeline = cartPipeline;
		}

		/// <summary>
		/// Order 300 places this pipe between SetShipTo (200) and SetRecalculateCartFlags (400).
		/// </summary>
		public int Order => 300;

		public SetShipToResult Execute(IUnitOfWork unitOfWork, SetShipToParameter parameter, SetShipToResult result)
		{
			var cart = parameter.Cart;
			var shipTo = parameter.ShipTo;

			if (shipTo == null)
			{
				return result;
			}

			if (!(cart.Status.EqualsIgnoreCase("Cart") || cart.Status.EqualsIgnoreCase("AlternateCart")))
			{
				return result;
			}

			CalculateHandlingResult calculateHandlingResult = _cartPipeline.CalculateHandling(new CalculateHandlingParameter { Cart = cart });

			// A failed handling calculation becomes this pipeline's error result, carrying over
			// its SubCode and Message.
			if (calculateHandlingResult.ResultCode != ResultCode.Success)
			{
				return PipelineHelper.CreateErrorPipelineResult(result, calculateHandlingResult.SubCode, calculateHandlingResult.Message);
			}

			return result;
		}
	}
}
