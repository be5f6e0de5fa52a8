using System.Collections.Generic;
using Jalnotec.Configurator.Services.Dtos;

namespace Jalnotec.Configurator.Models
{	
	/// <summary>
	/// View data for the main configurator screen.
	/// </summary>
	public class ConfiguratorViewModel : ConfiguratorPageBase
	{
		/// <summary>
		/// Holds the DTO itself, so pages, prices and statuses come straight from the service
		/// layer.
		/// </summary>
		public ConfigurationDto Configuration { get; set; }

		/// <summary>
		/// Gets the Configuration onInitialize Scripts.
		/// </summary>
		/// <value>
		/// The Configuration onInitialize Scripts.
		/// </value>
		public virtual Dictionary<string, string> ConfigurationOnInitializeScripts {get; set; }

		/// <summary>
		/// Gets the Configuration onFinalize Scripts.
		/// </summary>
		/// <value>
		/// The Configuration onFinalize Scripts.
		/// </value>
		public virtual Dictionary<string, string> ConfigurationOnFinalizeScripts { get; set; }

		/// <summary>
		/// A list of page IDs used as wrappers for the configurator.
		/// </summary>
		/// <value>
		/// The configuration page output.
		/// </value>
		public IList<string> ConfigurationPageOutput { get; set; } = new List<string>();
	}
}
