/*
 * After a line is removed, marks the cart for promotion, shipping and tax recalculation and
 * recomputes handling through the cart pipeline. A handling failure turns this pipeline's result
 * into an error.
 */
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Pipelines.Results;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Cart.Services.Pipelines.Pipes.RemoveCartLine
{
	public sealed class SetRecalculateCartFlags : IPipe<RemoveCartLineParameter, RemoveCartLineResult>
	{
		private readonly ICartPipeline _cartPipeline;

		public SetRecalculateCartFlags(ICartPipeline cartPipeline)
		{
			_cartPipeline = cartPipeline;
		}

		public int Order => 300;

		public RemoveCartLineResult Execute(IUnitOfWork unitOfWork, RemoveCartLineParameter parameter, RemoveCartLineResult result)
		{
			// WasRemoved comes from RemoveCartLine; when the line was not in the cart, nothing
			// here changes.
			if (!result.WasRemoved)
			{
				return result;
			}

			parameter.Cart.RecalculatePromotions = true;
			// A timestamp is stored rather than a flag, recording when shipping became due for
			// recalculation.
			parameter.Cart.ShippingCalculationNeededAsOf = DateTimeProvider.Current.Now;
			parameter.Cart.RecalculateTax = true;

			var calculateHandlingResult = _cartPipeline.CalculateHandling(new CalculateHandlingParameter { Cart = parameter.Cart });

			if (calculateHandlingResult.ResultCode != Core.Services.ResultCode.Success)
			{
				return PipelineHelper.CreateErrorPipelineResult(result, calculateHandlingResult.SubCode, calculateHandlingResult.Message);
			}

			return result;
		}
	}
}
