/*
 * Names by which analyzers reference the custom char filters. Each char filter creator shown
 * returns one of these as its Name, and the dimensional analyzer lists them by the same constants.
 */
namespace Jalnotec.Search.ElasticsearchV7.CharFilters
{
	public static class CustomCharFilters
	{
		public const string BraretiaMixedNumberMappingCharFilter = "braretiaMixedNumberMappingCharFilter";
		public const string BraretiaSizePatternReplaceCharFilter = "braretiaSizePatternReplaceCharFilter";
		public const string BraretiaDecimalPointPatternReplaceCharFilter = "braretiaDecimalPointPatternReplaceCharFilter";
	}
}
