/*
 * Names two analyzers as public static string fields shared by all callers.
 */
namespace Jalnotec.Search.Shared.Model
{
    public static class SearchAnalyzerTypes
    {
        public static string LowercaseAnalyzer = "LowercaseAnalyzer";
        public static string QueryAnalyzer = "QueryAnalyzer";
    }
}
