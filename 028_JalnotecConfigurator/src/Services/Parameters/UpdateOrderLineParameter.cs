/*
 * Pairs a ConfigurationDto with a CustomerOrder entity, both given to the constructor, for an
 * order line update.
 */
using Jalnotec.Configurator.Services.Dtos;
using Jalnotec.Data.Entities;

namespace Jalnotec.Configurator.Services.Parameters
{
	public class UpdateOrderLineParameter : ConfiguratorParameter
	{
		public UpdateOrderLineParameter(ConfigurationDto configurationDto, CustomerOrder customerOrder)
			: base(configurationDto)
		{
			CustomerOrder = customerOrder;
		}

		public CustomerOrder CustomerOrder { get; set; }
	}
}
