/*
 * Char filter that joins a whole number and a fraction with a hyphen, so the whitespace tokenizer
 * keeps them as one token. For example, "2 3/4" becomes "2-3/4".
 */
namespace Jalnotec.Search.ElasticsearchV7.CharFilters
{
	using System.Collections.Generic;

	using Jalnotec.Core.Interfaces.Dependency;

	using Nest;

	[DependencyName("BraretiaMixedNumberMappingCharFilter")]
	public sealed class BraretiaMixedNumberMappingCharFilter : ICustomCharFilterCreator
	{
		public string Name => CustomCharFilters.BraretiaMixedNumberMappingCharFilter;

		public ICharFilter Create() => new MappingCharFilterDescriptor().Mappings(this.GetMixedNumberMapping());

		/// <summary>
		/// Only these fifteen pairs are mapped: the eighths, quarters and halves after 1 and after
		/// 2, plus 3 1/2. Any other pair, such as "3 1/4", passes through unchanged.
		/// </summary>
		private List<string> GetMixedNumberMapping() =>
			new List<string> {
				"1 1/8 => 1-1/8",
				"1 1/4 => 1-1/4",
				"1 3/8 => 1-3/8",
				"1 1/2 => 1-1/2",
				"1 5/8 => 1-5/8",
				"1 3/4 => 1-3/4",
				"1 7/8 => 1-7/8",
				"2 1/8 => 2-1/8",
				"2 1/4 => 2-1/4",
				"2 3/8 => 2-3/8",
				"2 1/2 => 2-1/2",
				"2 5/8 => 2-5/8",
				"2 3/4 => 2-3/4",
				"2 7/8 => 2-7/8",
				"3 1/2 => 3-1/2"
			};
	}
}
