using System.Collections.Generic;

namespace Jalnotec.Configurator.Models
{
	/// <summary>
	/// Condition data for an option. Selection lists are stored as comma-separated strings whose
	/// entries line up by position.
	/// </summary>
	public class ConfigurationOptionConditionModel
	{
		/// <summary>
		/// Display sequence.
		/// </summary>
		/// <value>>The display sequence.</value>
		public int Sequence { get; set; }

		public string ScriptCondition { get; set; }

		/// <summary>
		/// Script used to control prompting field.
		/// This script is just for internal use.  No formatting of the display or value is performed.
		/// $ values are parsed, but order of fields is used to determine the variable.
		/// </summary>
		/// <value>
		/// Script used to identify the selection list values.
		/// </value>
		public string ScriptConditionOriginal { get; set; }

		public string QueryName { get; set; }

		public string QueryDisplayField { get; set; }

		public string QueryInputField { get; set; }

		public string SelectionListValues { get; set; }

		public string SelectionListDisplays { get; set; }

		public string SelectionListPriceAdjustment { get; set; }

		public string DefaultValue { get; set; }

		/// <summary>
		/// Initialized to an empty list, so callers can enumerate it without a null check.
		/// </summary>
		public IList<ConfigurationConditionFilterModel> ConfigurationConditionFilters { get; set; } = new List<ConfigurationConditionFilterModel>();

		/// <summary>
		/// Builds the selection list by pairing the values, displays and price adjustments at each
		/// index. It returns an empty list, never null, when any of the three strings is null or
		/// their counts differ. For example, "S,M" / "Small,Medium" / "0,2.5" gives S→Small at 0
		/// and M→Medium at 2.5.
		/// </summary>
		public virtual IList<ConfigurationSelectListModel> GetSelectionList()
		{
			var result = new List<ConfigurationSelectListModel>();

			if (this.SelectionListValues != null && this.SelectionListDisplays != null && this.SelectionListPriceAdjustment != null)
			{				
				// A plain split on commas: entries cannot contain a comma, and whitespace around
				// entries is kept in values and displays.
				var values = this.SelectionListValues.Split(',');
				var displays = this.SelectionListDisplays.Split(',');
				var priceAdjustments = this.SelectionListPriceAdjustment.Split(',');
				// All three lists must have the same number of entries, otherwise entries would be
				// paired with the wrong index.
				if (values.Length == displays.Length && values.Length == priceAdjustments.Length)
				{
					for (var index = 0; index < values.Length; index++)
					{
						// A price that does not parse, or an empty entry, becomes 0 instead of
						// failing. Parsing uses the current culture, so the decimal separator
						// depends on the thread culture.
						decimal.TryParse(priceAdjustments[index], out var priceAdjustment);
						var selectionListModel = new ConfigurationSelectListModel
						{
							SelectionListValue = values[index],
							SelectionListDisplay = displays[index],
							SelectionListPriceAdjustment = priceAdjustment
						};

						result.Add(selectionListModel);
					}
				}
			}

			return result;
		}
	}
}
