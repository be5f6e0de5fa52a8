/*
 * One option on a configuration page: its entered value and label, its choices, script condition
 * lists and price impact.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Jalnotec.Configurator.Services.Dtos
{
	public class ConfigurationOptionDto
	{
		public string Name { get; set; }

		public string LabelValue { get; set; }

		public string Type { get; set; }

		/// <summary>
		/// Under model binding, this keeps an empty posted Value as an empty string instead of
		/// null.
		/// </summary>
		[DisplayFormat(ConvertEmptyStringToNull = false)]
		public string Value { get; set; }

		public ConfigurationScriptConditionDto ConfigurationScriptCondition { get; set; }

		public List<ConfigurationOptionValueDto> Options { get; set; }

		public decimal PriceImpact { get; set; }

		public Guid ConfigurationOptionId { get; set; }

		public int Sequence { get; set; }
	}
}
