/*
 * Selection list displays and values attached to an option through ConfigurationScriptCondition.
 */
using System.Collections.Generic;
using Jalnotec.Configurator.Models;

namespace Jalnotec.Configurator.Services.Dtos
{
	public class ConfigurationScriptConditionDto
	{
		public IList<string> SelectionListDisplays { get; set; }

		public IList<string> SelectionListValues { get; set; }
	}
}
