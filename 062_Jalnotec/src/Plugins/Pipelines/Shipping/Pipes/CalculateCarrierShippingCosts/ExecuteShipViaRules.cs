/*
 * Filters the carrier shipping costs already on the result, keeping only those whose ship via rule
 * passes for the order and its customer. The costs come from RateShipment, and this pipe runs with
 * Order 400.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.RulesEngine;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Shipping.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Shipping.Results;

namespace Jalnotec.Plugins.Pipelines.Shipping.Pipes.CalculateCarrierShippingCosts
{
	public sealed class ExecuteShipViaRules : IPipe<CalculateCarrierShippingCostsParameter, CalculateCarrierShippingCostsResult>, IMultiInstanceDependency
	{
		private readonly IRulesEngine rulesEngine;

		public ExecuteShipViaRules(IRulesEngine rulesEngine)
		{
			this.rulesEngine = rulesEngine;
		}

		public int Order => 400;

		public CalculateCarrierShippingCostsResult Execute(IUnitOfWork unitOfWork, CalculateCarrierShippingCostsParameter parameter, CalculateCarrierShippingCostsResult result)
		{
			// The rule inputs are the order and its customer; the list is built once and reused
			// for every cost checked.
			var objects = new List<object>(2)
                {
	                parameter.CustomerOrder,
	                parameter.CustomerOrder.Customer
                };

			// Replaces the list with a new one holding only the costs whose rule returns true; an
			// empty list stays empty.
			result.ShippingCosts = result.ShippingCosts.Where(
				o => this.rulesEngine.Execute(o.ShipVia, objects)).ToList();

			return result;
		}
	}
}
