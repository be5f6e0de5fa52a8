/*
 * Asks for the summary of the order line whose id the constructor takes.
 */
using System;

namespace Jalnotec.Configurator.Services.Parameters
{
	public class GetSummaryParameter : ConfiguratorParameterBase
	{
		public GetSummaryParameter(Guid orderLineId)
		{
			OrderLineId = orderLineId;
		}

		public Guid OrderLineId { get; set; }
	}
}
