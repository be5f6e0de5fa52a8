/*
 * Base parameter for the service calls that act on a whole ConfigurationDto, which the constructor
 * takes.
 */
using Jalnotec.Configurator.Services.Dtos;

namespace Jalnotec.Configurator.Services.Parameters
{
	public class ConfiguratorParameter : ConfiguratorParameterBase
	{
		public ConfiguratorParameter(ConfigurationDto configurationDto)
		{
			ConfigurationDto = configurationDto;
		}

		public ConfigurationDto ConfigurationDto { get; set; }
	}
}
