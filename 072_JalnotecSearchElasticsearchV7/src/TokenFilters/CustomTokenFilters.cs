/*
 * Names by which analyzers reference custom token filters. Elasticsearch resolves the analyzers'
 * filter lists against these exact strings, case included.
 */
namespace Jalnotec.Search.ElasticsearchV7.TokenFilters
{
	public static class CustomTokenFilters
	{
		public const string BraretiaStemmerFilter = "braretiaStemmer";
		public const string BraretiaStopFilter = "braretiaStop";
		public const string BraretiaSynonymFilter = "braretiaSynonym";
		public const string BraretiaDimensionalFilter = "braretiaDimensional";
		public const string BraretiaFractionalFilter = "BraretiaFractional";
	}
}
