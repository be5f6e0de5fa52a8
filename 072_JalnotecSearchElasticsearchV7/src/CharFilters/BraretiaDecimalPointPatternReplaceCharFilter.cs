/*
 * Char filter that prefixes a bare leading decimal with zero. The replacement keeps group 1 (the
 * start or a space), adds a literal 0, then group 2, so "x .75" becomes "x 0.75".
 */
namespace Jalnotec.Search.ElasticsearchV7.CharFilters
{
	using Jalnotec.Core.Interfaces.Dependency;

	using Nest;

	[DependencyName("BraretiaDecimalPointPatternReplaceCharFilter")]
	public sealed class BraretiaDecimalPointPatternReplaceCharFilter : ICustomCharFilterCreator
	{
		public string Name => CustomCharFilters.BraretiaDecimalPointPatternReplaceCharFilter;

		public ICharFilter Create() => new PatternReplaceCharFilter
		{
			Pattern = @"(^|\s)(\.\d+)",
			Replacement = "$10$2"
		};
	}
}
