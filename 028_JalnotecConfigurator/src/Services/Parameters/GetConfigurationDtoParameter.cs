/*
 * Asks for an existing configuration by the order line id passed to the constructor.
 */
using System;

namespace Jalnotec.Configurator.Services.Parameters
{
	public class GetConfigurationDtoParameter : ConfiguratorParameterBase
	{
		public GetConfigurationDtoParameter(Guid orderLineId)
		{
			OrderLineId = orderLineId;
		}

		public Guid OrderLineId { get; set; }
	}
}
