/*
 * Summary page view model: net price and its display text, order line notes, display and purchase
 * flags, two link targets and option rows.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.Configurator.Models
{
	public class ConfiguratorSummaryViewModel : ConfiguratorPageBase
	{
		public decimal UnitNetPrice { get; set; }

		public string UnitNetPriceDisplay { get; set; }

		public string OrderLineNotes { get; set; }

		public bool DisplaySummary { get; set; }

		public string CancelHref { get; set; }

		public string ReconfigureHref { get; set; }

		public Guid OrderLineId { get; set; }

		public bool CantBuy { get; set; }

		/// <summary>
		/// Starts as an empty list, so reading it meets null only if a caller assigns null.
		/// </summary>
		public IList<Tuple<string, string, string>> ConfigurationOptions { get; set; } = new List<Tuple<string, string, string>>();
	}
}
