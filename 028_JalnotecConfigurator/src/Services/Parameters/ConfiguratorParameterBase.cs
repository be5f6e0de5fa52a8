/*
 * Root of the configurator parameters; the constructor starts Properties as an empty
 * string-to-string dictionary.
 */
using System.Collections.Generic;

namespace Jalnotec.Configurator.Services.Parameters
{
	public abstract class ConfiguratorParameterBase
	{
		protected ConfiguratorParameterBase()
		{
			Properties = new Dictionary<string, string>();
		}

		public Dictionary<string, string> Properties { get; set; }
	}
}
