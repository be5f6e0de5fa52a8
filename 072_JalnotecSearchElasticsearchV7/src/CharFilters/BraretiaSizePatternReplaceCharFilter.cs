/*
 * Char filter that inserts a space between a number and the letter or quote directly after it,
 * only for numbers at the start or after whitespace. For example, "1/2in" becomes "1/2 in".
 */
namespace Jalnotec.Search.ElasticsearchV7.CharFilters
{
	using Jalnotec.Core.Interfaces.Dependency;

	using Nest;

	[DependencyName("BraretiaSizePatternReplaceCharFilter")]
	public sealed class BraretiaSizePatternReplaceCharFilter : ICustomCharFilterCreator
	{
		public string Name => CustomCharFilters.BraretiaSizePatternReplaceCharFilter;

		public ICharFilter Create() => new PatternReplaceCharFilter
		{
			Pattern = @"(^|\s)(\d+)(\.?\d*)([-/]?\d*[/]?\d*)([a-zA-Z'""])",
			Replacement = "$1$2$3$4 $5"
		};
	}
}
