/*
 * One choice in an option's Options list: shown Text and Value.
 */
namespace Jalnotec.Configurator.Services.Dtos 
{
	public class ConfigurationOptionValueDto
	{
		public string Text { get; set; }

		public string Value { get; set; }
	}
}
