/*
 * Result base that carries a ConfigurationDto back from configurator service calls.
 */
using Jalnotec.Configurator.Services.Dtos;
using Jalnotec.Core.Services;

namespace Jalnotec.Configurator.Services.Results
{
	public class ConfiguratorResult : ResultBase
	{
		public virtual ConfigurationDto ConfigurationDto { get; set; }
	}
}
