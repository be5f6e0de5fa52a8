/*
 * Builds the index-time analyzer. HTML is stripped from the raw text first. The text is then split
 * by a tokenizer chosen from a search setting. The tokens pass through the lowercase, synonym,
 * stop, stemmer and dimensional filters in that order.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Nest;

namespace Jalnotec.Search.ElasticsearchNext.Analyzers
{
    [DependencyName("BraretiaIndexAnalyzer")]
    public sealed class BraretiaIndexAnalyzer : ICustomAnalyzerCreator
    {
        private readonly SearchGeneralSettings searchGeneralSettings;

        /// <summary>
        /// Lowercase-first spelling differs from some sibling analyzers; it must stay equal to
        /// CustomAnalyzers.BraretiaIndexAnalyzer.
        /// </summary>
        public string Name => "braretiaIndexAnalyzer";

        public BraretiaIndexAnalyzer(SearchGeneralSettings searchGeneralSettings) =>
            this.searchGeneralSettings = searchGeneralSettings;

        public ICustomAnalyzer Create()
        {
            // When NonAlphanumericCharacters is true, whitespace splitting keeps symbols such as
            // hyphens inside tokens. Otherwise the standard tokenizer breaks on them, so "A-1"
            // becomes "A" and "1".
            var tokenizer = this.searchGeneralSettings.NonAlphanumericCharacters ? "whitespace" : "standard";

            // These filter names equal the CustomTokenFilters constants. The list matches
            // BraretiaQueryAnalyzer's, so indexed and query tokens are normalized alike.
            var tokenFilters = new List<string>
            {
                "lowercase",
                "braretiaSynonym",
                "braretiaStop",
                "braretiaStemmer",
                "braretiaDimensional",
            };

            // Char filters run before the tokenizer, so markup is removed before any token is
            // formed.
            var charFilters = new List<string> { "html_strip" };

            return new CustomAnalyzerDescriptor().Tokenizer(tokenizer).Filters(tokenFilters)
                .CharFilters(charFilters);
        }
    }
}
