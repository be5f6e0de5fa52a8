/*
 * Adds nothing to ConfiguratorResult; the configuration comes back in ConfigurationDto.
 */
namespace Jalnotec.Configurator.Services.Results
{
	public class GetConfigurationDtoResult : ConfiguratorResult
	{
	}
}
