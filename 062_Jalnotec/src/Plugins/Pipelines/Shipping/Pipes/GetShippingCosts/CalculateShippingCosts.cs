/*
 * Fills a GetShippingCosts result by calling the shipping pipeline's CalculateShippingCosts for
 * the parameter's customer order. A result code other than Success turns into an error result
 * carrying the sub code and message. Otherwise the costs are copied onto the result as they are.
 * Order 100 sets where this pipe runs among the other GetShippingCosts pipes.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Shipping;
using Jalnotec.Core.Plugins.Pipelines.Shipping.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Shipping.Results;

namespace Jalnotec.Plugins.Pipelines.Shipping.Pipes.GetShippingCosts
{
	/// <summary>
	/// The order's shipping costs: those of every carrier that CalculateShippingCosts rates for it (no
	/// pipe answered GetShippingCosts, so the cart found no ship via).
	/// </summary>
	public sealed class CalculateShippingCosts : IPipe<GetShippingCostsParameter, GetShippingCostsResult>, IMultiInstanceDependency
	{
		private readonly Lazy<IShippingPipeline> shippingPipeline;

		public CalculateShippingCosts(Lazy<IShippingPipeline> shippingPipeline)
		{
			this.shippingPipeline = shippingPipeline;
		}

		/// <summary>
		/// Pipes run by this number, so any pipe with a lower Order runs before this one.
		/// </summary>
		public int Order => 100;

		public GetShippingCostsResult Execute(IUnitOfWork unitOfWork, GetShippingCostsParameter parameter, GetShippingCostsResult result)
		{
			var calculateShippingCostsResult = this.shippingPipeline.Value.CalculateShippingCosts(new CalculateShippingCostsParameter { CustomerOrder = parameter.CustomerOrder });
			if (calculateShippingCostsResult.ResultCode != Core.Services.ResultCode.Success)
			{
				// The costs on the result stay unset when the inner call fails.
				return PipelineHelper.CreateErrorPipelineResult(result, calculateShippingCostsResult.SubCode, calculateShippingCostsResult.Message);
			}

			result.ShippingCosts = calculateShippingCostsResult.ShippingCosts;
			return result;
		}
	}
}
