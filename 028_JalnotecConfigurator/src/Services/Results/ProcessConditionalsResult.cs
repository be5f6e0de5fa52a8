/*
 * Adds nothing to ConfiguratorResult; the configuration comes back in ConfigurationDto.
 */
using Jalnotec.Configurator.Services.Dtos;

namespace Jalnotec.Configurator.Services.Results
{
	public class ProcessConditionalsResult : ConfiguratorResult
	{
	}
}
