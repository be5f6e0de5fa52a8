/*
 * Adds nothing to ConfiguratorParameter; only its type sets it apart from the other configuration
 * parameters.
 */
using Jalnotec.Configurator.Services.Dtos;

namespace Jalnotec.Configurator.Services.Parameters
{
	public class ProcessConditionalsParameter : ConfiguratorParameter
	{
		public ProcessConditionalsParameter(ConfigurationDto configurationDto)
			: base(configurationDto)
		{
		}
	}
}
