/*
 * Holds the names used to refer to the custom analyzers. Each value equals the Name of the
 * matching ICustomAnalyzerCreator, including the case of its first letter.
 */
namespace Jalnotec.Search.ElasticsearchNext.Analyzers
{
    public static class CustomAnalyzers
    {
        public const string BraretiaIndexAnalyzer = "braretiaIndexAnalyzer";
        public const string BraretiaLowercaseAnalyzer = "braretiaLowercaseAnalyzer";
        public const string BraretiaQueryAnalyzer = "braretiaQueryAnalyzer";
        public const string BraretiaStandardLowercaseAnalyzer = "braretiaStandardLowercaseAnalyzer";
        public const string BraretiaNgramAnalyzer = "BraretiaNgramAnalyzer";
        public const string BraretiaDimensionalAnalyzer = "BraretiaDimensionalAnalyzer";
    }
}
