/*
 * Holds four string constants that name custom token filters, so the code that defines a filter
 * and the code that references it share one spelling.
 */
namespace Jalnotec.Search.Elasticsearch.TokenFilters
{
    public static class CustomTokenFilters
    {
        public const string BraretiaStemmerFilter = "braretiaStemmer";

        public const string BraretiaStopFilter = "braretiaStop";

        public const string BraretiaSynonymFilter = "braretiaSynonym";

        public const string BraretiaDimensionalFilter = "braretiaDimensional";
    }
}
