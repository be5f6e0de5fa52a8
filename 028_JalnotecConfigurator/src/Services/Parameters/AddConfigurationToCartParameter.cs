/*
 * Identifies an order line through OrderLineId, which the constructor sets, alongside the
 * inherited Properties.
 */
using System;

namespace Jalnotec.Configurator.Services.Parameters
{
	public class AddConfigurationToCartParameter : ConfiguratorParameterBase
	{
		public AddConfigurationToCartParameter(Guid orderLineId)
		{
			OrderLineId = orderLineId;
		}

		public Guid OrderLineId { get; set; }
	}
}
