/*
 * Holds the analyzer names. Each analyzer creator shown takes its Name from one of these
 * constants. The strings are used exactly as written, case included, so renaming one renames that
 * analyzer.
 */
namespace Jalnotec.Search.ElasticsearchV7.Analyzers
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
