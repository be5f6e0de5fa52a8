/*
 * Holds six string constants that name custom analyzers, so code that defines an analyzer and code
 * that refers to it share one spelling.
 */
namespace Jalnotec.Search.Elasticsearch.Analyzers
{
    public static class CustomAnalyzers
    {
        public const string BraretiaIndexAnalyzer = "braretiaIndexAnalyzer";
        public const string BraretiaLowercaseAnalyzer = "braretiaLowercaseAnalyzer";
        public const string BraretiaQueryAnalyzer = "braretiaQueryAnalyzer";
        public const string BraretiaStandardLowercaseAnalyzer = "braretiaStandardLowercaseAnalyzer";
        /// <summary>
        /// The last two values start with a capital letter, unlike the first four, so references
        /// must copy each spelling exactly.
        /// </summary>
        public const string BraretiaNgramAnalyzer = "BraretiaNgramAnalyzer";
        public const string BraretiaDimensionalAnalyzer = "BraretiaDimensionalAnalyzer";
    }
}
