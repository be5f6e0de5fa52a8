/*
 * One selection entry that GetSelectionList builds from three comma-separated lists.
 */
namespace Jalnotec.Configurator.Models
{
	public class ConfigurationSelectListModel
	{
		public string SelectionListValue { get; set; }

		public string SelectionListDisplay { get; set; }

		public decimal SelectionListPriceAdjustment { get; set; }
	}
}
