/*
 * Asks for a new configuration for the product named in the constructor argument.
 */
namespace Jalnotec.Configurator.Services.Parameters
{
	public class GetNewConfigurationDtoParameter : ConfiguratorParameterBase
	{
		public GetNewConfigurationDtoParameter(string productName)
		{
			ProductName = productName;
		}

		public string ProductName { get; set; }
	}
}
