/*
 * For each carrier that an earlier pipe put in the result, runs the carrier shipping pipeline and
 * merges its costs into the shared result list, so GetCarriers (Order 100) must fill
 * result.Carriers first.
 */
using System;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Shipping;
using Jalnotec.Core.Plugins.Pipelines.Shipping.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Shipping.Results;

namespace Jalnotec.Plugins.Pipelines.Shipping.Pipes.CalculateShippingCosts
{
	/// <summary>
	/// Rates the order with each carrier through CalculateCarrierShippingCosts; a ship code that an
	/// earlier carrier offers is not taken again, and a carrier that fails adds no costs.
	/// </summary>
	public sealed class CalculateCarrierShippingCosts : IPipe<CalculateShippingCostsParameter, CalculateShippingCostsResult>, IMultiInstanceDependency
	{
		private readonly Lazy<IShippingPipeline> shippingPipeline;

		public CalculateCarrierShippingCosts(Lazy<IShippingPipeline> shippingPipeline)
		{
			this.shippingPipeline = shippingPipeline;
		}

		public int Order => 200;

		public CalculateShippingCostsResult Execute(IUnitOfWork unitOfWork, CalculateShippingCostsParameter parameter, CalculateShippingCostsResult result)
		{
			foreach (var carrier in result.Carriers)
			{
				// Each carrier is rated in its own pipeline run, which gets only the carrier and
				// the order.
				var carrierResult = this.shippingPipeline.Value.CalculateCarrierShippingCosts(new CalculateCarrierShippingCostsParameter { Carrier = carrier, CustomerOrder = parameter.CustomerOrder });
				if (carrierResult.ResultCode != Core.Services.ResultCode.Success)
				{
					continue;
				}

				// The check reads the growing list: if one carrier gave ship codes A and B and the
				// next gives B, C and C, only the first C is added.
				foreach (var shippingCost in carrierResult.ShippingCosts.Where(o => result.ShippingCosts.All(p => p.ShipCode != o.ShipCode)))
				{
					result.ShippingCosts.Add(shippingCost);
				}
			}

			return result;
		}
	}
}
