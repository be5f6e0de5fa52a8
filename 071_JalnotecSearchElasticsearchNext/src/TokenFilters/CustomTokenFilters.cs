/*
 * Names of the custom token filters. The analyzers list these same strings in their filter chains,
 * for example braretiaDimensional.
 */
namespace Jalnotec.Search.ElasticsearchNext.TokenFilters
{
    public static class CustomTokenFilters
    {
        public const string BraretiaStemmerFilter = "braretiaStemmer";
        public const string BraretiaStopFilter = "braretiaStop";
        public const string BraretiaSynonymFilter = "braretiaSynonym";
        public const string BraretiaDimensionalFilter = "braretiaDimensional";
    }
}
