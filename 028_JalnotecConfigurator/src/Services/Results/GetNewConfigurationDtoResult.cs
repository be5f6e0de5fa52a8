/*
 * Adds nothing to ConfiguratorResult; the new configuration travels in ConfigurationDto.
 */
namespace Jalnotec.Configurator.Services.Results
{
	public class GetNewConfigurationDtoResult : ConfiguratorResult
	{
	}
}
