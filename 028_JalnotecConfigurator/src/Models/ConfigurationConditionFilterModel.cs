/*
 * Holds one filter entry (a column, a condition and the values it compares) that
 * ConfigurationOptionConditionModel keeps in its ConfigurationConditionFilters list.
 */
using System;

namespace Jalnotec.Configurator.Models
{
	public class ConfigurationConditionFilterModel
	{
		/// <summary>
		/// Display sequence.
		/// </summary>
		/// <value>>The display sequence.</value>
		public int Sequence { get; set; }
		public string ColumnName { get; set; }
		public string Condition { get; set; }
		public string ValueFrom { get; set; }
		public string FilterValue { get; set; }
		public Guid? ConfigurationOptionConfitionId { get; set; }
	}
}
